/*
 * Wraps Unity's PlayerPrefs store in static properties, so that client settings, login records and
 * cached UI state are read and written through one class, each property tied to one key string
 * from the key list. Bools are stored as 1 or 0, longs as decimal strings, and all setters except
 * BillingCallback's call PlayerPrefs.Save right after writing. Eight combat and activity
 * properties build a per-role key by prefixing the stored LastGuid when it is positive, so writing
 * LastGuid changes which saved values they see. Two flags are served from public static caches
 * that Init fills from storage, so Init has to run before those getters reflect saved data. The
 * LastAccount and LastServer setters also write a second key as a side effect.
 */
using UnityEngine;
using System.Text;

/// <summary>
/// Holds only static members and no instance state, so every value lives in PlayerPrefs or in the
/// two static caches below, and it is shared by the whole process.
/// </summary>
public class PlayerPreferenceData
{
    /// <summary>
    /// Public and not readonly, so any caller can reassign it; nothing in this class reads it.
    /// </summary>
    public static int DefalutInt = -1;

    #region  KeyName
    /// <summary>
    /// Each string in this region is a persisted PlayerPrefs key name. Renaming one leaves the old
    /// saved value under the old name, and the matching getter then returns its hard-coded default
    /// as if nothing had been saved.
    /// </summary>
    static string keyAccount = "UserAccount"; //"平台账号（未加密）"
    static string keyHaveLogin = "HaveLogin"; //"是否登录过"
    static string keyPsw = "UserPsw";         //"平台密码（加密）"
    static string keyLastServerID = "LastServerID"; //"玩家之前登录的服务器"
    static string keyLastGuid = "LastGuid";           //平台玩家之前选择的角色Guid（游戏服的玩家角色ID）
    static string keyCurGuid = "CurGuid";             //平台玩家当前选择的角色Guid（游戏服的玩家角色ID）
    static string keyLaseLevel = "LastLevel";         //玩家之前的等级，用于提示玩家等级变化
    static string keyRoleName = "RoleName";           //玩家角色名，主要用于提示玩家角色名或账户的变化
    static string keySystemMusic = "SystemMusic";
    static string keySystemSoundEffect = "SystemSoundEffect";
    static string keyBGMVolume = "keyBGMVolume";
    static string keySFXVolume = "keySFXVolume";
    static string keyBGMVolumeClose = "keyBGMVolumeClose";
    static string keySFXVolumeClose = "keySFXVolumeClose";
    static string keySystemPlayerEffect = "SystemPlayerEffect";
    static string keySystemBossEffect = "SystemBossEffect";
    /// <summary>
    /// In-memory copy of the keySystemBossEffect flag. SystemBossEffect returns this field instead
    /// of reading storage, so it stays false until Init or the setter runs. Writing the field
    /// directly changes the getter's result without persisting anything.
    /// </summary>
    public static bool valueSystemBossEffect = false;
    static string keySystemSeniorShielding = "SystemSeniorShielding"; //"屏蔽体验，二级设置"
    static string keySystemChuJiPingBi = "SystemChuJiPingBi"; //关闭z轴,所有人高度一致
    static string keyIsCameraViewLockTypeNew = "IsCameraViewLockTypeNew";
    static string keySystemHideOtherPlayer = "SystemHideOtherPlayer";
    static string keySystemHideMonster = "SystemHideMonster";
    /// <summary>
    /// In-memory copy of the keySystemHideMonster flag. Like valueSystemBossEffect, it is false
    /// until Init or the SystemHideMonster setter runs, and direct writes are not saved.
    /// </summary>
    public static bool valueSystemHideMonster = false;
    static string keySystemHidePlayerModel = "SystemHidePlayerModel";
    static string keySystemWallVision = "SystemWallVision";
    static string keySystemNameBoard = "SystemNameBoard";
    static string keySystemTitle = "SystemTitle";
    static string keyMainCameraAngleY = "MainCameraAngleY";
    static string keyMainCameraScale = "MainCameraScale";
    /// <summary>
    /// Lower-case key, read back by no getter in this class; the UserID property is write-only.
    /// </summary>
    static string keyUserID = "userid";
    static string keySystemDamageBoard = "SystemDamageBoard";
    static string keyAppFirstRun = "AppFirstRun";                                       // first Ruunning After Install
    static string keyLastTime = "keyLastTime";
    static string keyAutoAcceptCopySceneRequest = "AutoAcceptCopySceneRequest";
    static string keyIsSet3DView = "keyIsSet3DView";
    static string keyAutoCombatRange = "keyAutoCombatRange";
    static string keyEffectMode = "keyEffectMode";
    static string keyAutoCombatHpUseDrug = "keyAutoCombatHpUseDrug";
    static string keyCombatShakeCamera = "keyCombatShakeCamera";
    static string keyBigSkillCamAnim = "keyBigSkillCamAnim";
    static string keyAutoCombatSkillUseDrug = "keyAutoCombatSkillUseDrug";
    static string keyUsedSkillValueSymbolJL = "keyUsedSkillValueSymbolJL";
    static string keyUsedSkillValueSymbolLX = "keyUsedSkillValueSymbolLX";
    static string keyUsedSkillValueSymbolQM = "keyUsedSkillValueSymbolQM";
    static string keyUsedSkillValueSymbolQL = "keyUsedSkillValueSymbolQL";
    static string keyLastCloseSkillPanelRoleIDJL = "LastCloseSkillPanelRoleIDJL";
    static string keyLastCloseSkillPanelRoleIDLX = "LastCloseSkillPanelRoleIDLX";
    static string keyLastCloseSkillPanelRoleIDQM = "LastCloseSkillPanelRoleIDQM";
    static string keyLastCloseSkillPanelRoleIDQL = "LastCloseSkillPanelRoleIDQL";
    static string keyFriendRecentList = "keyFriendRecentList";
    static string keyChatInfos = "keyChatInfos";
    static string keyChatInfosKey = "keyChatInfosKey";
    static string keySysChatInfos = "keySysChatInfos";
    static string keyNoReadCountDict = "keyNoReadCountDict";
    static string keyAuctionSearchRecord = "keyAuctionSearchRecord";

    static string keyAutoAcceptTeamInvite = "keyAutoAcceptTeamInvite"; // 自动接受邀请
    static string keyAutoAcceptTeamApplicant = "keyAutoAcceptTeamApplicant"; // 自动接受申请
    static string keyAutoAcceptTeamEnter = "keyAutoAcceptTeamEnter"; // 自动接受进入队伍
    static string keyAutoAcceptTeamShip = "keyAutoAcceptTeamShip"; // 自动接受转队长
    static string keyGraphicSettingTexture = "keyGSTexture";
    static string keyGraphicSettingShader = "keyGSShader";
    static string keyGraphicSettingBloom = "keyGSBloom";
    static string keyGraphicSettingClipFar = "keyGSClipFar";
    static string keyGraphicSettingFogNear = "keyGSFogNear";
    static string keyGraphicSettingFogFar = "keyGSFogFar";
    static string keyGraphicSettingShadow = "keyGSShadow";
    static string keyGraphicSettingScene = "keyGSScene";
    static string keyGraphicSettingFps = "keyGSFps";
    static string keyGraphicSettingBloom2 = "keyGSBloom2";
    static string keyChatSettingWorld = "keyCSWorld";
    static string keyChatSettingGuild = "keyCSGuild";
    static string keyChatSettingCurrent = "keyCSCurrent";
    static string keyChatSettingTeam = "keyCSTeam";
    static string keyChatSettingFromTeam = "keyCSFromTeam";
    static string keyChatSettingSystem = "keyCSSystem";
    static string keyChatAutoPlaySoundWorld = "keyCAPSWorld";
    static string keyChatAutoPlaySoundGuild = "keyCAPSGuild";
    static string keyChatAutoPlaySoundCurrent = "keyCAPSCurrent";
    static string keyChatAutoPlaySoundTeam = "keyCAPSTeam";
    static string keyChatSoundChannal = "keyCSChannal";
    static string keyGameFrameQuality = "keyGameFrameQuality";
    static string keyBilling = "keyBilling";
    static string keyNameBoardSet = "keyNameBoardSet";
    static string keyEffectNumSet = "keyEffectNumSet";
    static string keyRoleNumSet = "keyRoleNumSet";
    static string keyJoyStickSet = "keyJoyStickSet"; // 摇杆设置
    static string keyDecomposeMask = "keyDecomposeMask";
    static string keyIsLoadAuction = "keyIsLoadAuction";
    static string keyIsLoadFriend = "keyIsLoadFriend";
    static string keyDeviceActivationStep = "keyDeviceActivationStep";
    static string keyGuaJiSetParam = "keyGuaJiSetParam";
    static string keyShiLianBossCommit = "keyShiLianBossCommit";
    static string keyBuyLadderCountCommit = "keyBuyLadderCountCommit";
    static string keyStarSoulHideMaxLevel = "keyStarSoulHideMaxLevel";
    static string keyActivityTuiSong = "keyActivityTuiSong";
    static string keyEquipTunShiQuality = "keyEquipTunShiQuality";
    static string keyEquipTunShiJie = "keyEquipTunShiJie";
    static string keyEquipTunShiStar = "keyEquipTunShiStar";
    static string keyJuHunDecomposeMask = "keyJuHunDecomposeMask";
    static string keyJuHunDecomposeShowAll = "keyJuHunDecomposeShowAll";
    static string keySelectHideNoDrop = "keySelectHideNoDrop";
    static string keySelectGameFrameQualityVeryHigh = "keySelectGameFrameQualityVeryHigh";
    static string keySelectGameFrameQualityHigh = "keySelectGameFrameQualityHigh";
    static string keySelectGameFrameQualityMiddle = "keySelectGameFrameQualityMiddle";
    static string keySelectGameFrameQualityLow = "keySelectGameFrameQualityLow";
    static string keySelectRoleNumHight = "keySelectRoleNumHight";
    static string keySelectRoleNumMiddle = "keySelectRoleNumMiddle";
    static string keySelectRoleNumLow = "keySelectRoleNumLow";
    static string keySelectRoleNumNone = "keySelectRoleNumNone";
    static string keySelectHideBossEffect = "keySelectHideBossEffect";
    static string keySelectHidePlayerEffect = "keySelectHidePlayerEffect";
    static string keySelectHideNameBoard = "keySelectHideNameBoard";
    static string keySelectHideTitle = "keySelectHideTitle";
    static string keySelectHidePlayer = "keySelectHidePlayer";
    static string keySelectHideMonster = "keySelectHideMonster";
    static string keyShutWeatherMgr = "keyShutWeatherMgr";
    static string keyShenShouDouble = "keyShenShouDouble";
    static string keyLastPlayMethodMessageID = "keyLastPlayMethodMessageID";
    static string keyLastAccountRequestCharList = "keyLastAccountRequestCharList";
    static string keyLastDateRequestCharList = "keyLastDateRequestCharList";
    static string keyCharListData = "keyCharListData";
    static string keyLastDatePlayVideo = "keyLastDatePlayVideo";
    static string keyJieYuanDecomposeMask = "keyJieYuanDecomposeMask";
    static string keyCombatPetEquipDecomposeQualityMask = "keyCombatPetEquipDecomposeQualityMask";
    static string keyCombatPetEquipDecomposeComponentMask = "keyCombatPetEquipDecomposeComponentMask";
    static string keyZhanJiaDecomposeMask = "keyZhanJiaDecomposeMask";
    static string keyWarPetDecomposeSelectAll = "keyWarPetDecomposeSelectAll";
    static string keyWarPetDecomposeMask = "keyWarPetDecomposeMask";
    static string keyShengLingSelectBossCount = "keyShengLingSelectBossCount";
    static string keyTeZhiSift = "keyTeZhiSift2"; // its own key: "keyTeZhiSift" holds the decompose filter (TeZhiFenJieSift)
    static string keyTeZhiFenJieSift = "keyTeZhiSift";
    static string keyAutoCombatWhenAFK = "keyAutoCombatWhenAFK";
    static string keyAutoEncourage = "keyAutoEncourage";
    static string keyPeaceMiTelvarelAutoEncourage = "keyPeaceMiTelvarelAutoEncourage";
    static string keyRefuseAutoQuitShield = "keyRefuseAutoQuitShield";
    static string keyFirstCreateRike = "keyFirstCreateRike";
    /// <summary>
    /// This field and the four after it are named without the key prefix, and each property passes
    /// the field itself, so the persisted key is the quoted string, not the field name.
    /// </summary>
    static string FirstGame = "FirstGame"; //玩家第一次登录
    static string AgreeGameAgreement = "AgreeGameAgreement"; //玩家同意游戏相关协议
    /// <summary>
    /// The persisted key is the literal string here, which is spelled differently from the field
    /// name. Values already saved sit under that literal, so matching it to the field name would
    /// lose them.
    /// </summary>
    static string OpenPiLiangRongLian = "OpenPiLianRongLian"; //是否批量融炼
    static string WarPetOpenPiLiangRongLian = "WarPetOpenPiLiangRongLian"; //是否批量融炼
    static string NeedRobotTeamMember = "NeedRobotTeamMember";  //组队是否需要机器人填充剩余位置
    static string keyRuneDecomposeMask = "keyRuneDecomposeMask";
    static string keyLastTianFuAddPointPos = "keyLastTianFuAddPointPos";

    static string keyGameQualitySetting = "keyGameQualitySetting"; //游戏全局图像画质设置
    static string keyShenWangZhanJiaCurId = "keyShenWangZhanJiaCurId"; //神王战甲当前选中的产出物品id
    static string keyCombatPetCSCurBaseId = "keyCombatPetCSCurBaseId"; //战宠虫帅当前选中的产出物品id
    static string keyShowShenWangZhanJiaCSNextBtn = "keyShowShenWangZhanJiaCSNextBtn"; //是否显示神王战甲产出面板的一键重铸按钮

    static string keyShowYuanShenExp = "keyShowYuanShenExp"; //显示元神经验文本
    static string keyShenShiFirstSelectId = "keyShenShiFirstSelectId"; //首次打开神识界面时的时装id  
    static string shownMineBubble = "shownMineBubble";
    static string shownChestBubble = "shownChestBubble";

    static string keyGuShenDecomposeMask = "keyGuShenDecomposeMask";    // 古神炼化品质蒙版
    static string keyNewRegister = "keyNewRegister"; //是否是新申请账号

    static string keyFirstCreateRole = "keyFirstCreateRole"; //是否第一次创角
    static string keyFirstRecharge = "keyFirstRecharge"; //第一次充值标志

    static string keyShowMenPai = "keyShowMenPai"; //同屏只显示门派角色

    static string keyFirstKillBossChuWei = "keyFirstKillBossChuWei"; //初薇首次助战击杀Boss的标记

    static string keySkipNiuDanAnim = "keySkipNiuDanAnim"; //跳过扭蛋动画

    static string key120Default2dMode = "key120Default2dMode"; // 120帧模式下默认2d

    #endregion
    /// <summary>
    /// Declared outside the key region but used the same way, as the persisted key for
    /// ShowReporterOnStart.
    /// </summary>
    static string KeyShowResporterOnStartUp = "KeyShowResporterOnStartUp";



    /// <summary>
    /// Loads the two cached flags from storage and treats any positive stored int as true, for
    /// example 1 gives true and 0 or a missing key gives false. Only SystemBossEffect and
    /// SystemHideMonster depend on this call. Every other property reads PlayerPrefs on each access
    /// and works without it.
    /// </summary>
    public static void Init()
    {
        valueSystemBossEffect = (PlayerPrefs.GetInt(keySystemBossEffect, 0) > 0);
        valueSystemHideMonster = (PlayerPrefs.GetInt(keySystemHideMonster, 0) > 0);
    }

    #region 镇妖塔扫荡设置相关
    /// <summary>
    /// Stored under the literal "keyTeZhiSift". Reads 0 when nothing is saved, and the setter
    /// persists at once.
    /// </summary>
    public static int TeZhiFenJieSift
    {
        set
        {
            PlayerPrefs.SetInt(keyTeZhiFenJieSift, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keyTeZhiFenJieSift, 0);
        }
    }

    /// <summary>
    /// Reads 0 until first written, so callers cannot tell a stored 0 from a missing key.
    /// </summary>
    public static int TeZhiSift
    {
        set
        {
            PlayerPrefs.SetInt(keyTeZhiSift, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keyTeZhiSift, 0);
        }
    }
    #endregion

    #region 圣灵相关
    /// <summary>
    /// Plain global int that is not scoped to a role. Reads 0 when never set.
    /// </summary>
    public static int ShengLingSelectBossCount
    {
        set
        {
            PlayerPrefs.SetInt(keyShengLingSelectBossCount, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keyShengLingSelectBossCount, 0);
        }
    }
    #endregion

    #region 痕迹
    /// <summary>
    /// 上次消失的消息ID
    /// </summary>
    public static int LastPlayMethodMessageID
    {
        // Overwrites the previous ID and saves immediately. The getter below returns 0 when
        // nothing has been stored.
        set
        {
            PlayerPrefs.SetInt(keyLastPlayMethodMessageID, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keyLastPlayMethodMessageID, 0);
        }
    }
    #endregion

    #region 系统设置
    /// <summary>
    /// Shows the bool encoding used throughout this class: true is written as 1 and false as 0, and
    /// the getter treats any stored value above zero as true.
    /// </summary>
    public static bool HaveLogin
    {
        set
        {
            PlayerPrefs.SetInt(keyHaveLogin, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // A negative value written under this key by other code would read as false, because
            // the test is "> 0" and not "!= 0".
            return (PlayerPrefs.GetInt(keyHaveLogin, 0) > 0) ? true : false;
        }
    }

    /// <summary>
    /// z轴高度
    /// </summary>
    public static bool SystemChuJiPingBi
    {
        // Global flag with no per-role prefix. Reads false until set.
        set
        {
            PlayerPrefs.SetInt(keySystemChuJiPingBi, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keySystemChuJiPingBi, 0) > 0) ? true : false;
        }
    }

    /// <summary>
    /// 粒子特效等级
    /// </summary>
    public static bool SelectGameFrameQualityVeryHigh
    {
        // The four frame-quality flags each use their own key, and none of these setters clears
        // the others. If only one should be true at a time, the caller must set the rest to false.
        set
        {
            PlayerPrefs.SetInt(keySelectGameFrameQualityVeryHigh, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keySelectGameFrameQualityVeryHigh, 0) > 0) ? true : false;
        }
    }
    /// <summary>
    /// Defaults to false like its three siblings, so on a fresh install all four quality flags read
    /// false together.
    /// </summary>
    public static bool SelectGameFrameQualityHigh
    {
        set
        {
            PlayerPrefs.SetInt(keySelectGameFrameQualityHigh, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keySelectGameFrameQualityHigh, 0) > 0) ? true : false;
        }
    }
    public static bool SelectGameFrameQualityMiddle
    {
        set
        {
            PlayerPrefs.SetInt(keySelectGameFrameQualityMiddle, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keySelectGameFrameQualityMiddle, 0) > 0) ? true : false;
        }
    }
    public static bool SelectGameFrameQualityLow
    {
        set
        {
            PlayerPrefs.SetInt(keySelectGameFrameQualityLow, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keySelectGameFrameQualityLow, 0) > 0) ? true : false;
        }
    }

    /// <summary>
    /// 同屏显示人数
    /// </summary>
    public static bool SelectRoleNumHight
    {
        // The four role-count flags are independent keys, just like the quality flags above.
        // Setting one to true does not reset the others.
        set
        {
            PlayerPrefs.SetInt(keySelectRoleNumHight, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keySelectRoleNumHight, 0) > 0) ? true : false;
        }
    }
    public static bool SelectRoleNumMiddle
    {
        set
        {
            PlayerPrefs.SetInt(keySelectRoleNumMiddle, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keySelectRoleNumMiddle, 0) > 0) ? true : false;
        }
    }
    public static bool SelectRoleNumLow
    {
        set
        {
            PlayerPrefs.SetInt(keySelectRoleNumLow, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keySelectRoleNumLow, 0) > 0) ? true : false;
        }
    }
    /// <summary>
    /// Reads false when never set, so with no saved data none of the four role-count flags is
    /// selected.
    /// </summary>
    public static bool SelectRoleNumNone
    {
        set
        {
            PlayerPrefs.SetInt(keySelectRoleNumNone, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keySelectRoleNumNone, 0) > 0) ? true : false;
        }
    }

    /// <summary>
    /// 性能智能设置
    /// </summary>
    public static bool SelectHideBossEffect
    {
        // The six hide flags below each persist on their own. All default to false when the key is
        // absent.
        set
        {
            PlayerPrefs.SetInt(keySelectHideBossEffect, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keySelectHideBossEffect, 0) > 0) ? true : false;
        }
    }
    public static bool SelectHidePlayerEffect
    {
        set
        {
            PlayerPrefs.SetInt(keySelectHidePlayerEffect, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keySelectHidePlayerEffect, 0) > 0) ? true : false;
        }
    }
    public static bool SelectHideNameBoard
    {
        set
        {
            PlayerPrefs.SetInt(keySelectHideNameBoard, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keySelectHideNameBoard, 0) > 0) ? true : false;
        }
    }
    public static bool SelectHideTitle
    {
        set
        {
            PlayerPrefs.SetInt(keySelectHideTitle, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keySelectHideTitle, 0) > 0) ? true : false;
        }
    }
    /// <summary>
    /// Uses keySelectHidePlayer, which is a different key from keySystemHideOtherPlayer, the key
    /// SystemShowOtherPlayerCount uses.
    /// </summary>
    public static bool SelectHidePlayer
    {
        set
        {
            PlayerPrefs.SetInt(keySelectHidePlayer, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keySelectHidePlayer, 0) > 0) ? true : false;
        }
    }

    /// <summary>
    /// Separate from SystemHideMonster. This one reads storage directly on each call and has no
    /// cache, and the two use different keys.
    /// </summary>
    public static bool SelectHideMonster
    {
        set
        {
            PlayerPrefs.SetInt(keySelectHideMonster, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keySelectHideMonster, 0) > 0) ? true : false;
        }
    }

    /// <summary>
    /// Persisted as 1 or 0. Reads false, meaning not shut, until first set.
    /// </summary>
    public static bool ShutWeatherMgr
    {
        set
        {
            PlayerPrefs.SetInt(keyShutWeatherMgr, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keyShutWeatherMgr, 0) > 0) ? true : false;
        }
    }

    /// <summary>
    /// 吞噬品质间隔
    /// </summary>
    public static int EquipTunShiQuality
    {
        set
        {
            PlayerPrefs.SetInt(keyEquipTunShiQuality, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Falls back to 2 when no value has been stored yet.
            return PlayerPrefs.GetInt(keyEquipTunShiQuality, 2);
        }
    }

    public static int RuneDecomposeMask
    {
        set
        {
            PlayerPrefs.SetInt(keyRuneDecomposeMask, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Falls back to 7 when the key is absent. Any stored value, including 0, replaces that
            // default.
            return PlayerPrefs.GetInt(keyRuneDecomposeMask, 7);
        }
    }

    /// <summary>
    /// 吞噬阶
    /// </summary>
    public static int EquipTunShiJie
    {
        set
        {
            PlayerPrefs.SetInt(keyEquipTunShiJie, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Returns 0 until set. EquipTunShiStar below follows the same pattern.
            return PlayerPrefs.GetInt(keyEquipTunShiJie, 0);
        }
    }

    /// <summary>
    /// 吞噬星星
    /// </summary>
    public static int EquipTunShiStar
    {
        set
        {
            PlayerPrefs.SetInt(keyEquipTunShiStar, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keyEquipTunShiStar, 0);
        }
    }

    /// <summary>
    /// 挂机参数设置
    /// </summary>
    public static int GuaJiSetParam
    {
        set
        {
            PlayerPrefs.SetInt(keyGuaJiSetParam, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Default 1023 applies only while the key is missing. Once written, the saved int is
            // returned unchanged.
            return PlayerPrefs.GetInt(keyGuaJiSetParam, 1023);
        }
    }

    /// <summary>
    /// 摇杆设置
    /// </summary>
    public static int JoyStickSet
    {
        set
        {
            // Appending the key to an empty string gives the key itself, so this is a fixed global
            // key with no per-role prefix.
            string key = string.Empty;
            key += keyJoyStickSet;

            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            key += keyJoyStickSet;

            // Reads 1 when never set.
            return PlayerPrefs.GetInt(key, 1);
        }
    }

    /// <summary>
    /// 通屏人数设置
    /// </summary>
    public static int RoleNumSet
    {
        set
        {
            string key = string.Empty;
            key += keyRoleNumSet;

            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            key += keyRoleNumSet;

            // Reads -1 when never set, which lets callers tell "not chosen" apart from any stored
            // non-negative count.
            return PlayerPrefs.GetInt(key, -1);
        }
    }

    /// <summary>
    /// The long is stored as a decimal string because PlayerPrefs has only int, float and string
    /// setters, and a long can exceed the int range.
    /// </summary>
    public static long ActivityTuiSong
    {
        set
        {
            string key = string.Empty;
            // The LastGuid getter reads and parses storage each time it is called. Here it runs
            // twice, once for the test and once for the concatenation. If LastGuid is 12345, the
            // key becomes "12345" followed by keyActivityTuiSong. If LastGuid is -1 or 0, the bare
            // key is used.
            if (LastGuid > 0)
            {
                key = key + LastGuid + keyActivityTuiSong;
            }
            else
            {
                key = key + keyActivityTuiSong;
            }

            PlayerPrefs.SetString(key, value.ToString());
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            if (LastGuid > 0)
            {
                key = key + LastGuid + keyActivityTuiSong;
            }
            else
            {
                key = key + keyActivityTuiSong;
            }

            // When the key is missing, the default "0" is returned and parses to 0.
            string value = PlayerPrefs.GetString(key, "0");
            // long.Parse throws FormatException on non-numeric text. Unlike the Guid getters, this
            // getter does not fall back to a sentinel.
            long id = long.Parse(value);
            return id;
        }
    }

    /// <summary>
    /// 是否加载层数拍卖页签
    /// </summary>
    public static int IsLoadAuction
    {
        // Int flag rather than bool. It returns whatever was stored and 0 when the key is absent.
        set
        {
            PlayerPrefs.SetInt(keyIsLoadAuction, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keyIsLoadAuction, 0);
        }
    }

    /// <summary>
    /// 是否加载层数好友列表
    /// </summary>
    public static int IsLoadFriend
    {
        // Same int pattern as IsLoadAuction, with its own key and a default of 0.
        set
        {
            PlayerPrefs.SetInt(keyIsLoadFriend, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keyIsLoadFriend, 0);
        }
    }

    /// <summary>
    /// 特效屏蔽人数
    /// </summary>
    public static int EffectNumSet
    {
        set
        {
            string key = string.Empty;
            key += keyEffectNumSet;

            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            key += keyEffectNumSet;

            // Falls back to 10 while the key is absent.
            return PlayerPrefs.GetInt(key, 10);
        }
    }

    /// <summary>
    /// 名牌设置
    /// </summary>
    public static int NameBoardSet
    {
        set
        {
            string key = string.Empty;
            key += keyNameBoardSet;

            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            key += keyNameBoardSet;

            // Falls back to 31 while the key is absent.
            return PlayerPrefs.GetInt(key, 31);
        }
    }

    /// <summary>
    /// 游戏画面质量
    /// </summary>
    public static int GameFrameQuality
    {
        set
        {
            string key = string.Empty;
            key += keyGameFrameQuality;

            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            key += keyGameFrameQuality;

            // GameSettingManager.GetDefaultGameQualitySetting is called on every read, even when a
            // saved value exists. Its result, cast to int, is returned only if the key was never
            // written.
            int defaultQualitySetting = (int)GameSettingManager.GetDefaultGameQualitySetting();

            return PlayerPrefs.GetInt(key, (int)defaultQualitySetting);
        }
    }

    /// <summary>
    /// 平台玩家单机模式或游戏服没有建立连接服务器时，到选服界面
    /// </summary>
    public static string LastAccount
    {
        // Setting an account for the first time also changes the camera setting, so this setter
        // writes two keys.
        set
        {
            //通过旧版本升级后，AccountPrefs为空， 将再次得到Account作为的AccountPrefs
            if (!PlayerPrefs.HasKey(keyAccount))
            {
                // HasKey must be checked before SetString below. Once the account key exists this
                // branch never runs again, so on later logins the camera flag keeps whatever value
                // the player chose.
                IsCameraViewLockTypeNew = true;//老玩家默认切换到射击模式    
            }
            PlayerPrefs.SetString(keyAccount, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Returns null, not an empty string, when no account has been stored, so callers must
            // handle null.
            return PlayerPrefs.GetString(keyAccount, null);
        }
    }

    /// <summary>
    /// 平台密码
    /// </summary>
    public static string LastPsw
    {
        set
        {
            // Stores the string exactly as passed in. This class applies no encoding, so any
            // protection has to happen before the call.
            PlayerPrefs.SetString(keyPsw, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Returns null when no password has been stored.
            return PlayerPrefs.GetString(keyPsw, null);
        }
    }

    public static int LastServer
    {
        // The comparison has to happen before SetInt below. Once the new ID is written, the old
        // one can no longer be read.
        set
        {
            //选择了新的服务器，则将最近角色登录日期清零
            if (value != PlayerPrefs.GetInt(keyLastServerID, 0))
            {
                // Goes through the property, so this reset is saved to disk immediately, before
                // the server ID itself is written.
                LastDateRequestCharList = 0;
            }

            PlayerPrefs.SetInt(keyLastServerID, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keyLastServerID, 0);
        }
    }

    /// <summary>
    /// Stored as a string so that the full 64-bit range survives. The eight per-role properties
    /// build their keys from this value.
    /// </summary>
    public static long LastGuid
    {
        set
        {
            PlayerPrefs.SetString(keyLastGuid, value.ToString());
            PlayerPrefs.Save();
        }

        get
        {
            // A null default lets the getter tell a missing key apart from an empty string. Both
            // still end up as -1, through different branches.
            string strLastGuid = PlayerPrefs.GetString(keyLastGuid, null);
            if (null == strLastGuid)
            {
                return -1L;
            }

            long lastGuid = -1L;
            // "12345" parses to 12345. Text such as "abc", or an empty string, fails TryParse and
            // falls through to -1.
            if (long.TryParse(strLastGuid, out lastGuid))
            {
                return lastGuid;                
            }

            return -1L;
        }
    }

    /// <summary>
    /// Kept under a separate key from LastGuid. The per-role keys in this class are built from
    /// LastGuid only, so changing CurGuid does not change which per-role values are read.
    /// </summary>
    public static long CurGuid
    {
        set
        {
            PlayerPrefs.SetString(keyCurGuid, value.ToString());
            PlayerPrefs.Save();
        }

        get
        {
            // Same fallback as LastGuid: a missing key or unparsable text gives -1L.
            string strCurGuid = PlayerPrefs.GetString(keyCurGuid, null);
            if (null == strCurGuid)
            {
                return -1L;
            }

            long curGuid = -1L;
            if (long.TryParse(strCurGuid, out curGuid))
            {
                return curGuid;
            }

            return -1L;
        }
    }

    /// <summary>
    /// Float stored under its own key. Reads 0 when never set.
    /// </summary>
    public static float SFXVolumeClose
    {
        set
        {
            PlayerPrefs.SetFloat(keySFXVolumeClose, value);
            PlayerPrefs.Save();
        }

        get
        {
            // The two Close volumes default to 0, while BGMVolume and SFXVolume default to 0.5.
            return PlayerPrefs.GetFloat(keySFXVolumeClose, 0);
        }
    }

    public static float BGMVolumeClose
    {
        set
        {
            PlayerPrefs.SetFloat(keyBGMVolumeClose, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetFloat(keyBGMVolumeClose, 0);
        }
    }

    /// <summary>
    /// 背景音乐音量
    /// </summary>
    public static float BGMVolume
    {
        set
        {
            PlayerPrefs.SetFloat(keyBGMVolume, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Returns 0.5 until a value is stored. A stored 0 is returned as 0, not replaced by
            // the default.
            return PlayerPrefs.GetFloat(keyBGMVolume, 0.5f);
        }
    }

    /// <summary>
    /// 音效音量
    /// </summary>
    public static float SFXVolume
    {
        set
        {
            PlayerPrefs.SetFloat(keySFXVolume, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetFloat(keySFXVolume, 0.5f);
        }
    }

    /// <summary>
    /// Int rather than bool. It reads 1 until set, and any int can be stored here.
    /// </summary>
    public static int SystemMusic
    {
        set
        {
            string key = string.Empty;
            key += keySystemMusic;

            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            key += keySystemMusic;

            return PlayerPrefs.GetInt(key, 1);
        }
    }

    /// <summary>
    /// Same int pattern as SystemMusic, with a default of 1.
    /// </summary>
    public static int SystemSoundEffect
    {
        set
        {
            string key = string.Empty;
            key += keySystemSoundEffect;

            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            key += keySystemSoundEffect;

            return PlayerPrefs.GetInt(key, 1);
        }
    }
    /// <summary>
    /// Bool under keySystemSeniorShielding. Reads false until set.
    /// </summary>
    public static bool SystemSeniorShielding
    {
        set
        {
            PlayerPrefs.SetInt(keySystemSeniorShielding, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keySystemSeniorShielding, 0) > 0) ? true : false;
        }
    }
    /// <summary>
    /// Unlike SystemBossEffect, this flag has no static cache and reads storage on every access.
    /// </summary>
    public static bool SystemPlayerEffect
    {
        set
        {
            PlayerPrefs.SetInt(keySystemPlayerEffect, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keySystemPlayerEffect, 0) > 0) ? true : false;
        }
    }
    /// <summary>
    /// Cached flag. The getter never touches PlayerPrefs, so before Init or the first set it
    /// returns false even if true was saved in an earlier session.
    /// </summary>
    public static bool SystemBossEffect
    {
        set
        {
            // The cache is updated before the write, so reads stay correct even if saving fails
            // afterwards.
            valueSystemBossEffect = value;
            PlayerPrefs.SetInt(keySystemBossEffect, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return valueSystemBossEffect;
        }
    }

    /// <summary>
    /// Also forced to true by the LastAccount setter the first time an account key is created.
    /// </summary>
    public static bool IsCameraViewLockTypeNew
    {
        set
        {
            PlayerPrefs.SetInt(keyIsCameraViewLockTypeNew, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keyIsCameraViewLockTypeNew, 0) > 0) ? true : false;
        }
    }

    /// <summary>
    /// Despite the key's name, an int count is stored here, not a bool. It reads 30 when never set.
    /// </summary>
    public static int SystemShowOtherPlayerCount
    {
        set
        {
            PlayerPrefs.SetInt(keySystemHideOtherPlayer, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keySystemHideOtherPlayer, 30);
        }
    }
    /// <summary>
    /// Cached the same way as SystemBossEffect: the getter returns valueSystemHideMonster, which
    /// Init loads.
    /// </summary>
    public static bool SystemHideMonster
    {
        set
        {
            valueSystemHideMonster = value;
            PlayerPrefs.SetInt(keySystemHideMonster, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return valueSystemHideMonster;
        }
    }
    /// <summary>
    /// Uncached bool, read from storage on each call. Defaults to false.
    /// </summary>
    public static bool SystemHidePlayerModel
    {
        set
        {
            PlayerPrefs.SetInt(keySystemHidePlayerModel, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keySystemHidePlayerModel, 0) > 0) ? true : false;
        }
    }
    public static bool SystemWallVisionEnable
    {
        set
        {
            PlayerPrefs.SetInt(keySystemWallVision, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // Defaults to true: a missing key reads as 1, so the feature is on until it is
            // explicitly turned off.
            return (PlayerPrefs.GetInt(keySystemWallVision, 1) > 0) ? true : false;
        }
    }

    /// <summary>
    /// 名牌开关
    /// </summary>
    public static bool SystemNameBoard
    {
        set
        {
            PlayerPrefs.SetInt(keySystemNameBoard, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // Defaults to false. This is separate from NameBoardSet, which stores an int under
            // another key.
            return (PlayerPrefs.GetInt(keySystemNameBoard, 0) > 0) ? true : false;
        }
    }

    public static bool SystemTitle
    {
        set
        {
            PlayerPrefs.SetInt(keySystemTitle, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // Bool under keySystemTitle. Reads false until set.
            return (PlayerPrefs.GetInt(keySystemTitle, 0) > 0) ? true : false;
        }
    }

    public static float MainCameraAngleY
    {
        set
        {
            PlayerPrefs.SetFloat(keyMainCameraAngleY, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Reads 45 until a value is stored.
            return PlayerPrefs.GetFloat(keyMainCameraAngleY, 45);
        }
    }

    public static float MainCameraScale
    {
        set
        {
            PlayerPrefs.SetFloat(keyMainCameraScale, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Reads 1.4 until a value is stored.
            return PlayerPrefs.GetFloat(keyMainCameraScale, 1.4f);
        }
    }

    /// <summary>
    /// Write-only property with no getter. The string is stored as passed and saved.
    /// </summary>
    public static string UserID
    {
        set
        {
            PlayerPrefs.SetString(keyUserID, value);
            PlayerPrefs.Save();
        }
    }

    public static bool SystemDamageBoardEnable
    {
        set
        {
            PlayerPrefs.SetInt(keySystemDamageBoard, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // Defaults to true, so this reads as enabled on a fresh install.
            return (PlayerPrefs.GetInt(keySystemDamageBoard, 1) > 0) ? true : false;
        }
    }

    public static bool IsAppFirstRun
    {
        set
        {
            PlayerPrefs.SetInt(keyAppFirstRun, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // Reads true until something stores false, because the default is 1.
            return (PlayerPrefs.GetInt(keyAppFirstRun, 1) > 0) ? true : false;
        }
    }

    public static string LastTime
    {
        set
        {
            PlayerPrefs.SetString(keyLastTime, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Opaque string that is stored and returned as given. Reads null when never set.
            return PlayerPrefs.GetString(keyLastTime, null);
        }
    }
    #endregion

    #region 战斗相关

    /// <summary>
    /// Global bool with no per-role prefix. Reads false until set.
    /// </summary>
    public static bool AutoAcceptCopySceneRequest
    {
        set
        {
            PlayerPrefs.SetInt(keyAutoAcceptCopySceneRequest, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keyAutoAcceptCopySceneRequest, 0) > 0) ? true : false;
        }
    }

    /// <summary>
    /// Per-role flag. The setter writes under the prefixed key even when the getter ignores the
    /// stored value because of the check below.
    /// </summary>
    public static bool IsSet3DView
    {
        set
        {
            string key = string.Empty;
            if (LastGuid > 0)
            {
                key = key + LastGuid + keyIsSet3DView;
            }
            else
            {
                key = key + keyIsSet3DView;
            }

            PlayerPrefs.SetInt(key, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            if (LastGuid > 0)
            {
                key = key + LastGuid + keyIsSet3DView;
            }
            else
            {
                key = key + keyIsSet3DView;
            }
            // When Utils.IsNewTiShen3 returns true, false is returned without reading storage, so
            // a saved true has no effect in that case.
            if (Utils.IsNewTiShen3())
            {
                return false;
            }
            // Default 1 makes this true for a role that has never saved the setting.
            return (PlayerPrefs.GetInt(key, 1) > 0) ? true : false;
        }
    }

    /// <summary>
    /// Per-role int. With LastGuid 12345 the key is "12345keyAutoCombatRange". A value written
    /// while LastGuid is -1 goes under the bare key and is not seen once a positive LastGuid is
    /// stored.
    /// </summary>
    public static int AutoCombatRange
    {
        set
        {
            string key = string.Empty;
            if (LastGuid > 0)
            {
                key = key + LastGuid + keyAutoCombatRange;
            }
            else
            {
                key = key + keyAutoCombatRange;
            }

            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            if (LastGuid > 0)
            {
                key = key + LastGuid + keyAutoCombatRange;
            }
            else
            {
                key = key + keyAutoCombatRange;
            }

            // Falls back to 30 for a role with no saved value.
            return PlayerPrefs.GetInt(key, 30);
        }
    }

    /// <summary>
    /// 技能特效
    /// </summary>
    public static int EffectMode
    {
        // Global key with no LastGuid prefix, unlike the combat properties around it.
        set
        {
            string key = string.Empty;
            key += keyEffectMode;

            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            key += keyEffectMode;

            // Reads 1 when never set.
            return PlayerPrefs.GetInt(key, 1);
        }
    }

    /// <summary>
    /// Per-role int with the same key prefixing as AutoCombatRange.
    /// </summary>
    public static int AutoCombatHpUseDrug
    {
        set
        {
            string key = string.Empty;
            if (LastGuid > 0)
            {
                key = key + LastGuid + keyAutoCombatHpUseDrug;
            }
            else
            {
                key = key + keyAutoCombatHpUseDrug;
            }

            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            if (LastGuid > 0)
            {
                key = key + LastGuid + keyAutoCombatHpUseDrug;
            }
            else
            {
                key = key + keyAutoCombatHpUseDrug;
            }

            // A role with no saved value reads 75.
            return PlayerPrefs.GetInt(key, 75);
        }
    }

    /// <summary>
    /// 战斗震屏
    /// </summary>
    public static int CombatShakeCamera
    {
        // Per-role int that reads 0 until this role stores a value.
        set
        {
            string key = string.Empty;
            if (LastGuid > 0)
            {
                key = key + LastGuid + keyCombatShakeCamera;
            }
            else
            {
                key = key + keyCombatShakeCamera;
            }

            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            if (LastGuid > 0)
            {
                key = key + LastGuid + keyCombatShakeCamera;
            }
            else
            {
                key = key + keyCombatShakeCamera;
            }

            return PlayerPrefs.GetInt(key, 0);
        }
    }

    /// <summary>
    /// 必杀技动画
    /// </summary>
    public static int BigSkillCamAnim
    {
        // Per-role, following the same LastGuid pattern as CombatShakeCamera, and defaulting to 0.
        set
        {
            string key = string.Empty;
            if (LastGuid > 0)
            {
                key = key + LastGuid + keyBigSkillCamAnim;
            }
            else
            {
                key = key + keyBigSkillCamAnim;
            }

            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            if (LastGuid > 0)
            {
                key = key + LastGuid + keyBigSkillCamAnim;
            }
            else
            {
                key = key + keyBigSkillCamAnim;
            }

            return PlayerPrefs.GetInt(key, 0);
        }
    }

    /// <summary>
    /// Bits of AutoCombatSkillUseDrug beyond the skill toggles 1 to 7 that CombatSetLogic shows.
    /// </summary>
    public enum EAutoCombatType
    {
        /// <summary>
        /// Only one member, with the explicit value 8.
        /// </summary>
        ST_XingHunTelvarelYan = 8,
    }

    /// <summary>
    /// Per-role int whose key uses the same LastGuid prefix.
    /// </summary>
    public static int AutoCombatSkillUseDrug
    {
        set
        {
            string key = string.Empty;
            if (LastGuid > 0)
            {
                key = key + LastGuid + keyAutoCombatSkillUseDrug;
            }
            else
            {
                key = key + keyAutoCombatSkillUseDrug;
            }

            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            if (LastGuid > 0)
            {
                key = key + LastGuid + keyAutoCombatSkillUseDrug;
            }
            else
            {
                key = key + keyAutoCombatSkillUseDrug;
            }

            // Default 31. If the enum's 8 is tested as a bit of this value, a role with no saved
            // value already has it set, since 31 & 8 == 8.
            return PlayerPrefs.GetInt(key, 31);
        }
    }

    /// <summary>
    /// Global, not per-role: one name is kept for the whole device. Reads null when never set.
    /// </summary>
    public static string RoleName
    {
        set
        {
            PlayerPrefs.SetString(keyRoleName, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetString(keyRoleName, null);
        }
    }

    public static int LastLevel
    {
        set
        {
            // Writes under keyLaseLevel, the spelling in the key list.
            PlayerPrefs.SetInt(keyLaseLevel, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Reads -1 when nothing is stored, which no real stored level is expected to equal
            // unless a caller writes it.
            return PlayerPrefs.GetInt(keyLaseLevel, -1);
        }
    }

    /// <summary>
    /// The four UsedSkillValueSymbol properties use fixed global keys with no LastGuid prefix. Each
    /// reads 0 until written.
    /// </summary>
    public static int UsedSkillValueSymbolJL
    {
        set
        {
            PlayerPrefs.SetInt(keyUsedSkillValueSymbolJL, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keyUsedSkillValueSymbolJL, 0);
        }
    }

    public static int UsedSkillValueSymbolLX
    {
        set
        {
            PlayerPrefs.SetInt(keyUsedSkillValueSymbolLX, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keyUsedSkillValueSymbolLX, 0);
        }
    }

    public static int UsedSkillValueSymbolQM
    {
        set
        {
            PlayerPrefs.SetInt(keyUsedSkillValueSymbolQM, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keyUsedSkillValueSymbolQM, 0);
        }
    }

    public static int UsedSkillValueSymbolQL
    {
        set
        {
            PlayerPrefs.SetInt(keyUsedSkillValueSymbolQL, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keyUsedSkillValueSymbolQL, 0);
        }
    }

    /// <summary>
    /// The four LastCloseSkillPanelRoleGUID properties store a long as text, like LastGuid. A
    /// missing or unparsable value reads as -1L.
    /// </summary>
    public static long LastCloseSkillPanelRoleGUIDJL
    {
        set
        {
            PlayerPrefs.SetString(keyLastCloseSkillPanelRoleIDJL, value.ToString());
            PlayerPrefs.Save();
        }

        get
        {
            string strLastGuid = PlayerPrefs.GetString(keyLastCloseSkillPanelRoleIDJL, null);
            if (null == strLastGuid)
            {
                return -1L;
            }

            long lastGuid = -1L;
            // For example, "987" returns 987, while an empty string fails to parse and returns -1.
            if (long.TryParse(strLastGuid, out lastGuid))
            {
                return lastGuid;
            }

            return -1L;
        }
    }

    /// <summary>
    /// Same string-backed long pattern as the JL variant, under its own key.
    /// </summary>
    public static long LastCloseSkillPanelRoleGUIDLX
    {
        set
        {
            PlayerPrefs.SetString(keyLastCloseSkillPanelRoleIDLX, value.ToString());
            PlayerPrefs.Save();
        }

        get
        {
            string strLastGuid = PlayerPrefs.GetString(keyLastCloseSkillPanelRoleIDLX, null);
            if (null == strLastGuid)
            {
                return -1L;
            }

            long lastGuid = -1L;
            if (long.TryParse(strLastGuid, out lastGuid))
            {
                return lastGuid;
            }

            return -1L;
        }
    }

    /// <summary>
    /// Same pattern again. Only the key differs.
    /// </summary>
    public static long LastCloseSkillPanelRoleGUIDQM
    {
        set
        {
            PlayerPrefs.SetString(keyLastCloseSkillPanelRoleIDQM, value.ToString());
            PlayerPrefs.Save();
        }

        get
        {
            string strLastGuid = PlayerPrefs.GetString(keyLastCloseSkillPanelRoleIDQM, null);
            if (null == strLastGuid)
            {
                return -1L;
            }

            long lastGuid = -1L;
            if (long.TryParse(strLastGuid, out lastGuid))
            {
                return lastGuid;
            }

            return -1L;
        }
    }

    /// <summary>
    /// The last of the four. It is parsed with TryParse, so bad text yields -1L rather than an
    /// exception.
    /// </summary>
    public static long LastCloseSkillPanelRoleGUIDQL
    {
        set
        {
            PlayerPrefs.SetString(keyLastCloseSkillPanelRoleIDQL, value.ToString());
            PlayerPrefs.Save();
        }

        get
        {
            string strLastGuid = PlayerPrefs.GetString(keyLastCloseSkillPanelRoleIDQL, null);
            if (null == strLastGuid)
            {
                return -1L;
            }

            long lastGuid = -1L;
            if (long.TryParse(strLastGuid, out lastGuid))
            {
                return lastGuid;
            }

            return -1L;
        }
    }

    /// <summary>
    /// Per-role string: each role with a positive LastGuid has its own list under
    /// "&lt;guid&gt;keyFriendRecentList".
    /// </summary>
    public static string FriendRecentList
    {
        set
        {
            string key = string.Empty;
            if (LastGuid > 0)
            {
                key = key + LastGuid + keyFriendRecentList;
            }
            else
            {
                key = key + keyFriendRecentList;
            }

            PlayerPrefs.SetString(key, value);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            if (LastGuid > 0)
            {
                key = key + LastGuid + keyFriendRecentList;
            }
            else
            {
                key = key + keyFriendRecentList;
            }

            // Returns null when this role has never stored a list, so callers must handle null as
            // well as empty.
            string value = PlayerPrefs.GetString(key, null);
            return value;
        }
    }

    #endregion

    #region 聊天相关

    /// <summary>
    /// Global string, not prefixed by LastGuid, so every role on the device shares the same stored
    /// chat text. Reads null when unset.
    /// </summary>
    public static string ChatInfos
    {
        set
        {
            PlayerPrefs.SetString(keyChatInfos, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetString(keyChatInfos, null);
        }
    }

    /// <summary>
    /// Separate key from ChatInfos. Both are stored and read independently, and each reads null
    /// when unset.
    /// </summary>
    public static string ChatInfosKey
    {
        set
        {
            PlayerPrefs.SetString(keyChatInfosKey, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetString(keyChatInfosKey, null);
        }
    }

    /// <summary>
    /// Global string under keySysChatInfos. Null when never set.
    /// </summary>
    public static string SysChatInfos
    {
        set
        {
            PlayerPrefs.SetString(keySysChatInfos, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetString(keySysChatInfos, null);
        }
    }

    /// <summary>
    /// Stores whatever string the caller passes. This class does no serialization, and the getter
    /// returns null when unset.
    /// </summary>
    public static string NoReadCountDict
    {
        set
        {
            PlayerPrefs.SetString(keyNoReadCountDict, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetString(keyNoReadCountDict, null);
        }
    }

    /// <summary>
    /// Global string. Returns null when nothing has been recorded.
    /// </summary>
    public static string AuctionSearchRecord
    {
        set
        {
            PlayerPrefs.SetString(keyAuctionSearchRecord, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetString(keyAuctionSearchRecord, null);
        }
    }

    /// <summary>
    /// The graphics ints below use fixed global keys. This one reads 3 when unset.
    /// </summary>
    public static int SettingTexture
    {
        set
        {
            string key = string.Empty;
            key += keyGraphicSettingTexture;

            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            key += keyGraphicSettingTexture;

            return PlayerPrefs.GetInt(key, 3);
        }
    }

    public static int SettingShadow
    {
        set
        {
            string key = string.Empty;
            key += keyGraphicSettingShadow;

            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            key += keyGraphicSettingShadow;

            // Reads 0 when unset.
            return PlayerPrefs.GetInt(key, 0);
        }
    }

    public static int SettingShader
    {
        set
        {
            string key = string.Empty;
            key += keyGraphicSettingShader;

            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            key += keyGraphicSettingShader;

            // Reads 1 when unset.
            return PlayerPrefs.GetInt(key, 1);
        }
    }

    public static int SettingBloom
    {
        set
        {
            string key = string.Empty;
            key += keyGraphicSettingBloom;

            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            key += keyGraphicSettingBloom;

            // Bloom and Bloom2 are separate keys, and both default to 0.
            return PlayerPrefs.GetInt(key, 0);
        }
    }

    public static int SettingBloom2
    {
        set
        {
            string key = string.Empty;
            key += keyGraphicSettingBloom2;

            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            key += keyGraphicSettingBloom2;

            return PlayerPrefs.GetInt(key, 0);
        }
    }

    public static int SettingScene
    {
        set
        {
            string key = string.Empty;
            key += keyGraphicSettingScene;

            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            key += keyGraphicSettingScene;

            // Reads 1 when unset.
            return PlayerPrefs.GetInt(key, 1);
        }
    }

    /// <summary>
    /// Unlike the graphics properties above it, this one passes the key field directly instead of
    /// building it from an empty string. The stored key is the same either way.
    /// </summary>
    public static int SettingFps
    {
        set
        {
            PlayerPrefs.SetInt(keyGraphicSettingFps, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keyGraphicSettingFps, 0);
        }
    }

    public static int SettingClipFar
    {
        set
        {
            PlayerPrefs.SetInt(keyGraphicSettingClipFar, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Reads 120 when unset. SettingFogFar also defaults to 120.
            return PlayerPrefs.GetInt(keyGraphicSettingClipFar, 120);
        }
    }

    public static int SettingFogNear
    {
        set
        {
            PlayerPrefs.SetInt(keyGraphicSettingFogNear, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Reads 10 when unset.
            return PlayerPrefs.GetInt(keyGraphicSettingFogNear, 10);
        }
    }

    public static int SettingFogFar
    {
        set
        {
            PlayerPrefs.SetInt(keyGraphicSettingFogFar, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keyGraphicSettingFogFar, 120);
        }
    }

    /// <summary>
    /// Building the key from an empty string gives keyAutoAcceptTeamInvite unchanged. The three
    /// sibling properties pass their keys directly and behave the same way.
    /// </summary>
    public static bool AutoAcceptTeamInvite
    {
        set
        {
            string key = string.Empty;
            key += keyAutoAcceptTeamInvite;

            PlayerPrefs.SetInt(key, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            string key = string.Empty;
            key += keyAutoAcceptTeamInvite;

            // Reads false when unset, as do the other three auto-accept flags.
            return (PlayerPrefs.GetInt(key, 0) > 0) ? true : false;
        }
    }

    public static bool AutoAcceptTeamApplicant
    {
        set
        {
            PlayerPrefs.SetInt(keyAutoAcceptTeamApplicant, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keyAutoAcceptTeamApplicant, 0) > 0) ? true : false;
        }
    }

    public static bool AutoAcceptTeamEnter
    {
        set
        {
            PlayerPrefs.SetInt(keyAutoAcceptTeamEnter, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keyAutoAcceptTeamEnter, 0) > 0) ? true : false;
        }
    }

    public static bool AutoAcceptTeamShip
    {
        set
        {
            PlayerPrefs.SetInt(keyAutoAcceptTeamShip, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keyAutoAcceptTeamShip, 0) > 0) ? true : false;
        }
    }



    public static bool ChatSettingWorld
    {
        set
        {
            PlayerPrefs.SetInt(keyChatSettingWorld, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // The chat channel toggles default to 1, so each channel reads as on until the player
            // turns it off.
            return (PlayerPrefs.GetInt(keyChatSettingWorld, 1) > 0) ? true : false;
        }
    }

    public static bool ChatSettingGuild
    {
        set
        {
            PlayerPrefs.SetInt(keyChatSettingGuild, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keyChatSettingGuild, 1) > 0) ? true : false;
        }
    }

    public static bool ChatSettingCurrent
    {
        set
        {
            PlayerPrefs.SetInt(keyChatSettingCurrent, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keyChatSettingCurrent, 1) > 0) ? true : false;
        }
    }

    public static bool ChatSettingTeam
    {
        set
        {
            PlayerPrefs.SetInt(keyChatSettingTeam, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keyChatSettingTeam, 1) > 0) ? true : false;
        }
    }

    /// <summary>
    /// Writes under keyChatSettingFromTeam.
    /// </summary>
    public static bool ChatSettingFormTeam
    {
        set
        {
            PlayerPrefs.SetInt(keyChatSettingFromTeam, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keyChatSettingFromTeam, 1) > 0) ? true : false;
        }
    }

    public static bool ChatSettingSystem
    {
        set
        {
            PlayerPrefs.SetInt(keyChatSettingSystem, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keyChatSettingSystem, 1) > 0) ? true : false;
        }
    }

    public static bool ChatAPSoundWorld
    {
        set
        {
            PlayerPrefs.SetInt(keyChatAutoPlaySoundWorld, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // World and current auto-play default to off (0), while guild and team default to on
            // (1).
            return (PlayerPrefs.GetInt(keyChatAutoPlaySoundWorld, 0) > 0) ? true : false;
        }
    }

    public static bool ChatAPSoundGuild
    {
        set
        {
            PlayerPrefs.SetInt(keyChatAutoPlaySoundGuild, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // Default 1, so guild voice auto-play reads true on a fresh install.
            return (PlayerPrefs.GetInt(keyChatAutoPlaySoundGuild, 1) > 0) ? true : false;
        }
    }

    public static bool ChatAPSoundCurrent
    {
        set
        {
            PlayerPrefs.SetInt(keyChatAutoPlaySoundCurrent, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keyChatAutoPlaySoundCurrent, 0) > 0) ? true : false;
        }

    }

    public static bool ChatAPSoundTeam
    {
        set
        {
            PlayerPrefs.SetInt(keyChatAutoPlaySoundTeam, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keyChatAutoPlaySoundTeam, 1) > 0) ? true : false;
        }

    }

    /// <summary>
    /// Int stored as given. Reads 0 when unset.
    /// </summary>
    public static int ChatSoundChannal
    {
        set
        {
            PlayerPrefs.SetInt(keyChatSoundChannal, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keyChatSoundChannal, 0);
        }

    }
    #endregion

    #region 计费点

    /// <summary>
    /// This setter does not call PlayerPrefs.Save. The value is held by PlayerPrefs but reaches
    /// disk only when something later saves, or when Unity saves on quit.
    /// </summary>
    public static string BillingCallback
    {
        set
        {
            PlayerPrefs.SetString(keyBilling, value);
        }

        get
        {
            // Returns string.Empty, not null, when nothing is stored.
            return PlayerPrefs.GetString(keyBilling, string.Empty);
        }
    }
    #endregion

    #region 分解界面
    /// <summary>
    /// 分解界面品质过滤
    /// </summary>
    public static int DecomposeMask
    {
        set
        {
            PlayerPrefs.SetInt(keyDecomposeMask, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Reads 2 when unset.
            return PlayerPrefs.GetInt(keyDecomposeMask, 2);
        }
    }

    public static int DeviceActivationStep
    {
        // Overwrites the stored step and saves. The getter reads 0 before the first write.
        set
        {
            PlayerPrefs.SetInt(keyDeviceActivationStep, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keyDeviceActivationStep, 0);
        }
    }
    #endregion

    #region 试炼副本BOSS出现记录
    /// <summary>
    /// 试炼副本BOSS出现
    /// </summary>
    public static string ShiLianBossCommit
    {
        set
        {
            // Opaque string stored as given. The getter returns string.Empty when unset.
            PlayerPrefs.SetString(keyShiLianBossCommit, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetString(keyShiLianBossCommit, string.Empty);
        }
    }
    #endregion

    #region 每日购买次数
    public static string BuyLadderCountCommit
    {
        set
        {
            // Same string pattern as ShiLianBossCommit, defaulting to string.Empty.
            PlayerPrefs.SetString(keyBuyLadderCountCommit, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetString(keyBuyLadderCountCommit, string.Empty);
        }
    }
    #endregion

    #region 最大徽记信息隐藏
    public static bool StarSoulHideMaxLevel
    {
        set
        {
            // Bool that reads false until set.
            PlayerPrefs.SetInt(keyStarSoulHideMaxLevel, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keyStarSoulHideMaxLevel, 0) > 0) ? true : false;
        }
    }
    #endregion

    #region 蛋龙分解品质过滤
    /// <summary>
    /// 分解界面品质过滤
    /// </summary>
    public static int JuHunDecomposeMask
    {
        set
        {
            PlayerPrefs.SetInt(keyJuHunDecomposeMask, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Reads 3 when unset.
            return PlayerPrefs.GetInt(keyJuHunDecomposeMask, 3);
        }
    }

    /// <summary>
    /// 分解界面全选蒙版
    /// </summary>
    public static bool JuHunDecomposeShowAll
    {
        set
        {
            PlayerPrefs.SetInt(keyJuHunDecomposeShowAll, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // Reads false until set.
            return (PlayerPrefs.GetInt(keyJuHunDecomposeShowAll, 0) > 0) ? true : false;
        }
    }
    #endregion

    #region 无掉落物品信息隐藏
    public static bool SelectHideNoDrop
    {
        set
        {
            PlayerPrefs.SetInt(keySelectHideNoDrop, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // Bool that reads false until set.
            return (PlayerPrefs.GetInt(keySelectHideNoDrop, 0) > 0) ? true : false;
        }
    }
    #endregion

    public static bool ShenShouDouble
    {
        set
        {
            // Global bool with no per-role prefix. Reads false until set.
            PlayerPrefs.SetInt(keyShenShouDouble, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keyShenShouDouble, 0) > 0) ? true : false;
        }
    }

    /// <summary>
    /// 上次登录账号请求角色列表是，是否有角色
    /// </summary>
    public static string LastAccountRequestCharList
    {
        set
        {
            PlayerPrefs.SetString(keyLastAccountRequestCharList, value);
            PlayerPrefs.Save();
        }

        get
        {
            // The default is an empty string, so callers get "" and not null on a fresh install.
            string b = PlayerPrefs.GetString(keyLastAccountRequestCharList, "");
            return b;
        }
    }

    /// <summary>
    /// 上次角色登录日期
    /// </summary>
    public static int LastDateRequestCharList
    {
        // Also reset to 0 by the LastServer setter whenever a different server ID is stored.
        set
        {
            PlayerPrefs.SetInt(keyLastDateRequestCharList, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keyLastDateRequestCharList, 0);
        }
    }

    public static string CharListData
    {
        set
        {
            // Every value written here is also passed to LogModule.ErrorLog before being stored.
            LogModule.ErrorLog(value);
            PlayerPrefs.SetString(keyCharListData, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Returns an empty string when nothing is stored.
            return PlayerPrefs.GetString(keyCharListData, "");
        }
    }

    public static int LastDatePlayVideo
    {
        set
        {
            // Int stored as given. Reads 0 when unset.
            PlayerPrefs.SetInt(keyLastDatePlayVideo, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keyLastDatePlayVideo, 0);
        }
    }


    public static int JieYuanDecomposeMask
    {
        set
        {
            PlayerPrefs.SetInt(keyJieYuanDecomposeMask, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Reads 2 when unset.
            return PlayerPrefs.GetInt(keyJieYuanDecomposeMask, 2);
        }
    }

    /// <summary>
    /// 战宠装备分解品质过滤
    /// </summary>
    public static int CombatPetEquipDecomposeQualityMask
    {
        set
        {
            PlayerPrefs.SetInt(keyCombatPetEquipDecomposeQualityMask, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Reads 2 when unset, separate from the component mask below.
            return PlayerPrefs.GetInt(keyCombatPetEquipDecomposeQualityMask, 2);
        }
    }

    public static int CombatPetEquipDecomposeComponentMask
    {
        set
        {
            PlayerPrefs.SetInt(keyCombatPetEquipDecomposeComponentMask, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Reads -1 when unset. In two's complement, -1 has all 32 bits set.
            return PlayerPrefs.GetInt(keyCombatPetEquipDecomposeComponentMask, -1);
        }
    }

    public static int ZhanJiaDecomposeMask
    {
        set
        {
            PlayerPrefs.SetInt(keyZhanJiaDecomposeMask, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Reads 2 when unset.
            return PlayerPrefs.GetInt(keyZhanJiaDecomposeMask, 2);
        }
    }

    /// <summary>
    /// 自动挂机
    /// </summary>
    public static bool AutoCombatWhenAFK
    {
        set
        {
            PlayerPrefs.SetInt(keyAutoCombatWhenAFK, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // Defaults to true: a missing key reads as 1.
            return PlayerPrefs.GetInt(keyAutoCombatWhenAFK, 1) > 0 ? true : false;
        }
    }

    /// <summary>
    /// 自动鼓舞
    /// </summary>
    public static bool AutoEncourage
    {
        set
        {
            PlayerPrefs.SetInt(keyAutoEncourage, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // Reads false until set.
            return PlayerPrefs.GetInt(keyAutoEncourage, 0) > 0 ? true : false;
        }
    }

    public static bool AutoEncouragePeaceMiTelvarel
    {
        set
        {
            PlayerPrefs.SetInt(keyPeaceMiTelvarelAutoEncourage, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // Stored under keyPeaceMiTelvarelAutoEncourage, separate from AutoEncourage. Reads
            // false until set.
            return PlayerPrefs.GetInt(keyPeaceMiTelvarelAutoEncourage, 0) > 0 ? true : false;
        }
    }

    public static bool RefuseAutoQuitShield
    {
        set
        {
            PlayerPrefs.SetInt(keyRefuseAutoQuitShield, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // Bool that reads false until set.
            return PlayerPrefs.GetInt(keyRefuseAutoQuitShield, 0) > 0 ? true : false;
        }
    }

    public static bool IsFirstLogin
    {
        set
        {
            PlayerPrefs.SetInt(FirstGame, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // Reads true until something writes false, because the default is 1.
            return (PlayerPrefs.GetInt(FirstGame, 1) > 0) ? true : false;
        }
    }

    public static bool IsAgreeGameAgreement
    {
        set
        {
            PlayerPrefs.SetInt(AgreeGameAgreement, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // Reads false until set true.
            return (PlayerPrefs.GetInt(AgreeGameAgreement, 0) > 0) ? true : false;
        }
    }

    public static bool IsOpenPiLiangRongLian
    {
        set
        {
            PlayerPrefs.SetInt(OpenPiLiangRongLian, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // Uses the key field whose stored string is spelled differently from the field name,
            // as noted at its declaration.
            return (PlayerPrefs.GetInt(OpenPiLiangRongLian, 0) > 0) ? true : false;
        }
    }

    public static bool WarPetIsOpenPiLiangRongLian
    {
        set
        {
            PlayerPrefs.SetInt(WarPetOpenPiLiangRongLian, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // Separate key from IsOpenPiLiangRongLian. Reads false until set.
            return (PlayerPrefs.GetInt(WarPetOpenPiLiangRongLian, 0) > 0) ? true : false;
        }
    }

    public static bool IsNeedRobotTeamember
    {
        set
        {
            PlayerPrefs.SetInt(NeedRobotTeamMember, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // Defaults to true when the key is missing.
            return (PlayerPrefs.GetInt(NeedRobotTeamMember, 1) > 0) ? true : false;
        }
    }

    public static int LastTianFuAddPointPos
    {
        set
        {
            PlayerPrefs.SetInt(keyLastTianFuAddPointPos, value);
            PlayerPrefs.Save();
        }
        get
        {
            // Int that reads 0 when unset.
            return PlayerPrefs.GetInt(keyLastTianFuAddPointPos, 0);
        }
    }

    public static bool GameQualitySetting
    {
        set
        {
            PlayerPrefs.SetInt(keyGameQualitySetting, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // Bool under keyGameQualitySetting, separate from the int GameFrameQuality. Reads
            // false until set.
            return (PlayerPrefs.GetInt(keyGameQualitySetting, 0) > 0) ? true : false;
        }
    }

    public static int ShenWangZhanJiaCurId
    {
        set
        {
            PlayerPrefs.SetInt(keyShenWangZhanJiaCurId, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Int item ID that reads 0 when unset.
            return PlayerPrefs.GetInt(keyShenWangZhanJiaCurId, 0);
        }
    }

    public static int CombatPetCSCurBaseId
    {
        set
        {
            PlayerPrefs.SetInt(keyCombatPetCSCurBaseId, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Int that reads 0 when unset.
            return PlayerPrefs.GetInt(keyCombatPetCSCurBaseId, 0);
        }
    }

    public static bool ShowShenWangZhanJiaCSNextBtn
    {
        set
        {
            PlayerPrefs.SetInt(keyShowShenWangZhanJiaCSNextBtn, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // Reads false until set.
            return (PlayerPrefs.GetInt(keyShowShenWangZhanJiaCSNextBtn, 0) > 0) ? true : false;
        }
    }

    //是否显示元神经验文本
    public static bool IsShowYuanShenExp
    {
        set
        {
            PlayerPrefs.SetInt(keyShowYuanShenExp, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            // Reads false until set.
            return (PlayerPrefs.GetInt(keyShowYuanShenExp, 0) > 0) ? true : false;
        }
    }
    //神识界面首个时装
    public static int ShenShiFirstSelectId
    {
        set
        {
            PlayerPrefs.SetInt(keyShenShiFirstSelectId, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Reads 0 when nothing is stored.
            return PlayerPrefs.GetInt(keyShenShiFirstSelectId, 0);
        }
    }

    public static int ShownMineBubble
    {
        set
        {
            // Stored as an int rather than a bool, so callers may keep any count or flag here.
            // Reads 0 when unset.
            PlayerPrefs.SetInt(shownMineBubble, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(shownMineBubble, 0);
        }
    }
    public static int ShownChestBubble
    {
        set
        {
            // Same int pattern as ShownMineBubble, under its own key.
            PlayerPrefs.SetInt(shownChestBubble, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(shownChestBubble, 0);
        }
    }

    /// <summary>
    /// 古神炼化品质承蒙版
    /// </summary>
    public static int GuShenDecomposeMask
    {
        set
        {
            PlayerPrefs.SetInt(keyGuShenDecomposeMask, value);
            PlayerPrefs.Save();
        }

        get
        {
            // Reads 2 when unset.
            return PlayerPrefs.GetInt(keyGuShenDecomposeMask, 2);
        }
    }

    public static int NewRegister
    {
        set
        {
            // Int rather than bool. Any value is stored as given, and the getter reads 0 when
            // unset.
            PlayerPrefs.SetInt(keyNewRegister, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keyNewRegister, 0);
        }
    }

    public static int FirstCreateRole
    {
        set
        {
            // Int under keyFirstCreateRole. Reads 0 when unset.
            PlayerPrefs.SetInt(keyFirstCreateRole, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keyFirstCreateRole, 0);
        }
    }

    public static bool SkipNiuDanAnim
    {
        set
        {
            // Bool that reads false until set.
            PlayerPrefs.SetInt(keySkipNiuDanAnim, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keySkipNiuDanAnim, 0) > 0) ? true : false;
        }
    }


    public static bool HaveSet2DMode
    {
        set
        {
            // Stored under key120Default2dMode. Reads false until set.
            PlayerPrefs.SetInt(key120Default2dMode, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(key120Default2dMode, 0) > 0) ? true : false;
        }
    }

    

    

    public static int FirstRecharge
    {
        set
        {
            // Int stored as given. Reads 0 when unset.
            PlayerPrefs.SetInt(keyFirstRecharge, value);
            PlayerPrefs.Save();
        }

        get
        {
            return PlayerPrefs.GetInt(keyFirstRecharge, 0);
        }
    }

    public static bool IsShowMenPai
    {
        set
        {
            // Bool that reads false until set.
            PlayerPrefs.SetInt(keyShowMenPai, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keyShowMenPai, 0) > 0) ? true : false;
        }
    }

    public static  bool FirstKillBossChuWei
    {
        set
        {
            // Bool that reads false until set.
            PlayerPrefs.SetInt(keyFirstKillBossChuWei, value ? 1:0);
            PlayerPrefs.Save();
        }

        get
        {
            return (PlayerPrefs.GetInt(keyFirstKillBossChuWei, 0) > 0) ? true : false;
        }

    }

    public static bool ShowReporterOnStart
    {
        set
        {
            PlayerPrefs.SetInt(KeyShowResporterOnStartUp, value ? 1 : 0);
            PlayerPrefs.Save();
        }
        get
        {
            // Uses "!= 0", so a negative stored value reads as true here, unlike the "> 0" test in
            // the other bool getters.
            return PlayerPrefs.GetInt(KeyShowResporterOnStartUp,0) != 0;
        }
    }
     
}
