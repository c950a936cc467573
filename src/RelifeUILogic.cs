/*
 * Drives the death and revive screen. Awake binds widgets from the attribute list, picks a panel
 * layout from the running scene and the player level, fills in labels and counts, and wires each
 * button to a handler. Update runs a pass every 0.3 seconds while the main player is dead: it
 * recomputes the time since LastDeathTime, refreshes the countdown labels, and closes the screen
 * once the player is alive again. Revive buttons start a coroutine that waits 0.8 seconds and then
 * sends CG_Player_ReLive with a type code. Buttons that open other screens clear m_bIsShowMainUI,
 * so OnDestroy does not reopen the main UI over them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Shark;
using System.Text;
using Games.ImpactModle;

/// <summary>
/// Awake switches the panel roots (novice, withdraw, nirvana, boss home, guild battle, auto relive,
/// tired death) on or off together. Their labels and sprites come from fixed indexes in the
/// attribute list.
/// </summary>
public class RelifeUILogic : ComponentBase
{
    private GameObject m_Novice;
    private UILabel m_NoviceDieDesc;
    private UILabel m_NoviceDescLabel;
    private UILabel m_NoviceCopySceneLabel;

    private GameObject m_Withdraw;
    private UISprite m_WithdrawSprite;
    private UILabel m_WithdrawTimeLabel;
    private UILabel m_WithdrawDescLabel;

    private GameObject m_Nirvana;
    private UISprite m_NirvanaSprite;
    private UILabel m_NirvanaCountLabel;
    private UILabel m_NirvanaDescLabel;
    private UILabel m_NirvanaBtnLabel;

    private UILabel m_CommonCopySceneLabel;
    private UILabel m_CommonDieDesc;

    private GameObject m_BossHome;
    private UILabel m_BossHomeDieLabel;
    private UILabel m_BossHomeTimeLabel;


    private GameObject m_GuildBattle;
    private UILabel m_GuildBattleDieLabel;
    private UILabel m_GuildBattleTimeLabel;


    private GameObject m_AutoRelive;
    private UILabel m_AutoReliveLabel;

    /// <summary>
    /// The tired-death panel is opened only from OnClickWithdrawBtn. Update closes it after 60
    /// seconds, and its two close buttons also hide it.
    /// </summary>
    private GameObject m_TiredDeath;
    private UILabel m_TiredDeathTimeLabel;
    private UILabel m_TiredDeathCostLabel;
    private GameObject[] m_effectButtons;
    private GameObject m_effect;

    private GameObject m_AddPower;
    public GameObject m_CheckBoxAutoRelive;
    private UISprite m_CheckBoxHook;
    private UILabel m_RechargeBtnLabel;
    /// <summary>
    /// Holds the seconds shown by the withdraw, boss home and guild battle countdown. The default
    /// of 300 is kept only when the scene has no Tab_SceneClass row; otherwise AutoReliveTime
    /// replaces it.
    /// </summary>
    private int m_TotalTime = 300;

    /// <summary>
    /// Daily Nirvana uses that are free; the label shows this value minus today's uses. Awake also
    /// compares against a literal 3, so the two must stay equal.
    /// </summary>
    private int m_TotalNirvanaCount = 3;
    /// <summary>
    /// Awake sets this when a copy scene's daily revive uses reach its limit. While it is true,
    /// Update stops refreshing the countdown and the Nirvana button text.
    /// </summary>
    private bool m_CopySceneLimit = false;
    /// <summary>
    /// Colour prefix put in front of counts and times; the countdown closes it with [-].
    /// </summary>
    private string color = "[34BA45]";
    /// <summary>
    /// Nirvana price found by the range lookup in Awake. It stays 0 when there are fewer than 3
    /// uses or no range matches, and the tired-death cost label also shows it.
    /// </summary>
    private int cost;
    private int m_TelvarelJieOpenId = 69;

    /// <summary>
    /// Last seconds value written to the countdown labels. It starts at -1 so the first pass always
    /// writes.
    /// </summary>
    private int m_lastSecond = -1;
    /// <summary>
    /// Last elapsed-seconds value written to the tired-death label. It starts at -1 so the first
    /// pass writes.
    /// </summary>
    private double m_lastTotalSecond = -1;

    /// <summary>
    /// Stays true unless a navigation button opens another screen; OnDestroy restores the main UI
    /// only while it is true.
    /// </summary>
    private bool m_bIsShowMainUI = true;
    /// <summary>
    /// Adds up frame time; Update does its work once this reaches 0.3 seconds and keeps the
    /// remainder.
    /// </summary>
    private float m_fUpdateTime = 0f;

    private AttributeList m_AttriList;
    private GameObject m_ScaleObj;

    /// <summary>
    /// 初始化时调用此方法
    /// </summary>
    public override void Awake()
    {
        // Must run first, because every widget field used below is null until InitAttr reads it
        // from the attribute list.
        this.InitAttr();
        m_bIsShowMainUI = true;
        // Both copy-scene labels start hidden and are shown only for type-2 scenes that have a
        // Tab_CopySceneLimit row.
        m_NoviceCopySceneLabel.gameObject.SetActive(false);
        m_CommonCopySceneLabel.gameObject.SetActive(false);
        m_CopySceneLimit = false;
        Tab_SceneClass atSc = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (atSc != null)
        {
            m_TotalTime = atSc.AutoReliveTime;
            if (atSc.Type == 2)
            {
                // The limit row is looked up by the pool's CopySceneId, not by the running scene
                // id.
                Tab_CopySceneLimit data = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);
                if (data != null)
                {
                    m_NoviceCopySceneLabel.gameObject.SetActive(true);
                    m_CommonCopySceneLabel.gameObject.SetActive(true);
                    // ReliveTimes 0 shows one fixed dictionary string, a negative value blanks
                    // both labels, and a positive value shows used/limit.
                    if (data.ReliveTimes == 0)
                    {
                        m_NoviceCopySceneLabel.text = StrDictionary.GetClientDictionaryString(1662000);
                        m_CommonCopySceneLabel.text = StrDictionary.GetClientDictionaryString(1662000);
                    }
                    else if (data.ReliveTimes < 0)
                    {
                        m_NoviceCopySceneLabel.text = "";
                        m_CommonCopySceneLabel.text = "";
                    }
                    else
                    {
                        // Example: ReliveTimes 3 with DAILY_COPYSCENE_REVIVE at 3 gives ": 3/3"
                        // and sets m_CopySceneLimit, because uses have reached the limit.
                        StringBuilder sb = MyStrBuilder.Get();
                        sb.Append(StrDictionary.GetClientDictionaryString(1662001));
                        sb.Append(" : ");
                        sb.Append(GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.DAILY_COPYSCENE_REVIVE));
                        sb.Append("/");
                        sb.Append(data.ReliveTimes);
                        string copySceneStr = sb.ToString();
                        MyStrBuilder.Recycle(sb);
                        m_NoviceCopySceneLabel.text = copySceneStr;
                        m_CommonCopySceneLabel.text = copySceneStr;
                        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.DAILY_COPYSCENE_REVIVE) >= data.ReliveTimes)
                        {
                            m_CopySceneLimit = true;
                        }
                    }

                }
            }
        }
        // Scene 101 and players at level 60 or above get withdraw plus Nirvana with the
        // auto-relive checkbox. Scene 54 gets only the auto-relive panel, boss home scenes get the
        // boss home panel, and players below level 60 get the novice panel.
        if (GameManager.gameManager.RunningScene == 101)//副本死亡界面
        {
            m_Withdraw.SetActive(true);
            m_Novice.SetActive(false);
            m_Nirvana.SetActive(true);
            m_BossHome.SetActive(false);
            m_GuildBattle.SetActive(false);
            m_CommonDieDesc.gameObject.SetActive(true);
            // This label is shown here even if the copy-scene block hid it. Its text is replaced
            // next, so any used/limit text is overwritten.
            m_CommonCopySceneLabel.gameObject.SetActive(true);
            m_AutoRelive.SetActive(false);
            m_TiredDeath.SetActive(false);
            m_CheckBoxAutoRelive.SetActive(true);

            m_CommonDieDesc.text = StrDictionary.GetClientDictionaryString(1662002, GameManager.gameManager.PlayerDataPool.KillerName);
            m_CommonCopySceneLabel.text = StrDictionary.GetClientDictionaryString(2040559);
            // Today's Nirvana uses. The count is treated as 0 when CheckRefreshTime with a DAILY
            // refresh returns something other than the stored DAILY_NIRVANA_TIME.
            int nirvanaCnt = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.DAILY_NIRVANA);
            int lastReviveTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.DAILY_NIRVANA_TIME);
            int curDay = TimeCheckHelp.CheckRefreshTime(lastReviveTime, ERefreshType.DAILY);
            if (lastReviveTime != curDay)
            {
                nirvanaCnt = 0;
            }
            // Under 3 uses the label shows free uses left at y 74; for example, 1 use gives "2/3".
            // At 3 or more uses it shows the looked-up price at y 62.
            if (nirvanaCnt < 3)
            {
                m_NirvanaCountLabel.text = StrDictionary.GetClientDictionaryString(1662004) + color + (m_TotalNirvanaCount - nirvanaCnt) + "/" + m_TotalNirvanaCount;
                m_NirvanaCountLabel.transform.localPosition = new Vector3(m_NirvanaCountLabel.transform.localPosition.x, 74, m_NirvanaCountLabel.transform.localPosition.z);
            }
            else
            {
                // Reached only at 3 or more uses. A missing RevivePrice row logs an error and
                // leaves the count label text as it was.
                Tab_RevivePrice atRevive = DataInstance<Tab_RevivePrice>.Instance.GetDataById((int)ERevivePrice.NiR);
                if (atRevive == null)
                {
                    LogModule.ErrorLog("該界面出錯, 沒有配置復活價格, 請檢查表 RevivePrice !");
                }
                else
                {
                    for (int i = 0; i < atRevive.PriceRangeList.Count; i++)
                    {
                        // Prices are looked up by uses beyond the free ones (nirvanaCnt - 2, so 3
                        // uses gives 1). That value is matched against the half-open range
                        // [PriceRangeList[i], PriceRangeList[i+1]), and PriceList[i] is taken at
                        // the same index. Past the last boundary, the last range applies. If no
                        // range matches, cost keeps its earlier value.
                        if (nirvanaCnt-2 >= atRevive.PriceRangeList[i] && (i + 1 >= atRevive.PriceRangeList.Count || nirvanaCnt-2 < atRevive.PriceRangeList[i + 1]))
                        {
                            cost = atRevive.PriceList[i];
                            break;
                        }
                    }
                    m_NirvanaCountLabel.text = StrDictionary.GetClientDictionaryString(1662005) + cost + StrDictionary.GetClientDictionaryString(1662006);
                    m_NirvanaCountLabel.transform.localPosition = new Vector3(m_NirvanaCountLabel.transform.localPosition.x, 62, m_NirvanaCountLabel.transform.localPosition.z);
                }
            }
            m_NirvanaBtnLabel.text = StrDictionary.GetClientDictionaryString(1662007);
            ///自动复活开启十秒后激活
            if (GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.BEGIN_TIME_RELIVE))
            {
                // LastDeathTime is read as a tick count, and 10 seconds are added before the
                // current server time is subtracted. Example: a death 3.4 seconds ago leaves 6.6,
                // so the button reads "(6)". At 0 or less the plain text stays.
                System.DateTime dateTime = new System.DateTime(GameManager.gameManager.PlayerDataPool.LastDeathTime);
                dateTime = dateTime.AddSeconds(10);
                System.TimeSpan timeSpan = dateTime - ServerTimeHelper.GetCurDateTime();

                if (timeSpan.TotalSeconds > 0)
                {
                    StringBuilder sb = MyStrBuilder.Get();
                    sb.Append(StrDictionary.GetClientDictionaryString(1662007));
                    sb.Append("(");
                    sb.Append((int)timeSpan.TotalSeconds);
                    sb.Append(")");
                    string str = sb.ToString();
                    MyStrBuilder.Recycle(sb);
                    m_NirvanaBtnLabel.text = str;
                }
            }


        }
        else if (GameManager.gameManager.RunningScene == 54)//矿洞死亡界面
        {
            // Scene 54 shows only the auto-relive panel, whose 7-second countdown runs in Update.
            // m_ScaleObj is hidden here as well, and m_AddPower is hidden after the branch.
            m_Withdraw.SetActive(false);
            m_Novice.SetActive(false);
            m_Nirvana.SetActive(false);
            m_BossHome.SetActive(false);
            m_GuildBattle.SetActive(false);
            m_CommonDieDesc.gameObject.SetActive(false);
            m_CommonCopySceneLabel.gameObject.SetActive(false);
            m_AutoRelive.SetActive(true);
            m_ScaleObj.SetActive(false);
            m_TiredDeath.SetActive(false);
            m_CheckBoxAutoRelive.SetActive(false);
        }
        else if (GameDefineCopyScene.IsBossHomeScene(GameManager.gameManager.RunningScene))//BOSS之家死亡界面
        {
            // Boss home scenes show the killer's name and the countdown on the boss home panel;
            // that panel's button sends revive type 4.
            m_Withdraw.SetActive(false);
            m_Novice.SetActive(false);
            m_Nirvana.SetActive(false);
            m_BossHome.SetActive(true);
            m_GuildBattle.SetActive(false);
            m_CommonDieDesc.gameObject.SetActive(false);
            m_CommonCopySceneLabel.gameObject.SetActive(false);
            m_AutoRelive.SetActive(false);
            m_TiredDeath.SetActive(false);
            m_CheckBoxAutoRelive.SetActive(false);
            m_BossHomeDieLabel.text = StrDictionary.GetClientDictionaryString(1662002, GameManager.gameManager.PlayerDataPool.KillerName);
        }
        else
        {
            // Below level 60 only the novice panel shows, and it has no countdown in Update.
            if (GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level < 60)//小于 60 级时为萌新界面
            {
                m_Withdraw.SetActive(false);
                m_Novice.SetActive(true);
                m_Nirvana.SetActive(false);
                m_BossHome.SetActive(false);
                m_GuildBattle.SetActive(false);
                m_CommonDieDesc.gameObject.SetActive(false);
                m_CommonCopySceneLabel.gameObject.SetActive(false);
                m_AutoRelive.SetActive(false);
                m_TiredDeath.SetActive(false);
                m_CheckBoxAutoRelive.SetActive(false);
                m_NoviceDescLabel.text = StrDictionary.GetClientDictionaryString(12131);

            }
            else//等级正常界面
            {
                // m_AddPower is switched on only in this branch. Other branches leave it as
                // loaded, except scene 54, which hides it later.
                m_AddPower.SetActive(true);
                m_Withdraw.SetActive(true);
                m_Novice.SetActive(false);
                m_Nirvana.SetActive(true);
                m_BossHome.SetActive(false);
                m_GuildBattle.SetActive(false);
                m_NoviceCopySceneLabel.gameObject.SetActive(false);
                m_NoviceDieDesc.gameObject.SetActive(false);
                m_CommonDieDesc.gameObject.SetActive(true);
                m_AutoRelive.SetActive(false);
                m_TiredDeath.SetActive(false);
                m_CheckBoxAutoRelive.SetActive(true);

                // Same daily reset rule and 3-use split as the scene 101 branch.
                int nirvanaCnt = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.DAILY_NIRVANA);
                int lastReviveTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.DAILY_NIRVANA_TIME);
                int curDay = TimeCheckHelp.CheckRefreshTime(lastReviveTime, ERefreshType.DAILY);
                if (lastReviveTime != curDay)
                {
                    nirvanaCnt = 0;
                }
                if (nirvanaCnt < 3)
                {
                    m_NirvanaCountLabel.text = StrDictionary.GetClientDictionaryString(1662004) + color + (m_TotalNirvanaCount - nirvanaCnt) + "/" + m_TotalNirvanaCount;
                    m_NirvanaCountLabel.transform.localPosition = new Vector3(m_NirvanaCountLabel.transform.localPosition.x, 74, m_NirvanaCountLabel.transform.localPosition.z);
                }
                else
                {
                    Tab_RevivePrice atRevive = DataInstance<Tab_RevivePrice>.Instance.GetDataById((int)ERevivePrice.NiR);
                    // A missing row here logs nothing, so the label shows cost as it stands, which
                    // is 0 in Awake.
                    if (atRevive != null)//配置表  RevivePrice
                    {
                        for (int i = 0; i < atRevive.PriceRangeList.Count; i++)
                        {
                            // Example: PriceRangeList [1,3,6] with PriceList [a,b,c] and 7 uses
                            // gives 5. At i=0, 5 is neither equal to 1 nor below 3. At i=1, 5 is
                            // above 3 and below 6, so cost is b. With 3 uses the value 1 equals
                            // the first boundary, so cost is a.
                            if (nirvanaCnt - 2 == atRevive.PriceRangeList[i])
                            {
                                cost = atRevive.PriceList[i];
                                break;
                            }
                            else if (nirvanaCnt - 2 > atRevive.PriceRangeList[i] && (i + 1 >= atRevive.PriceRangeList.Count || nirvanaCnt - 2 < atRevive.PriceRangeList[i + 1]))
                            {
                                cost = atRevive.PriceList[i];
                                break;
                            }
                        }
                    }
                    m_NirvanaCountLabel.text = StrDictionary.GetClientDictionaryString(1662005) + cost + StrDictionary.GetClientDictionaryString(1662006);
                    m_NirvanaCountLabel.transform.localPosition = new Vector3(m_NirvanaCountLabel.transform.localPosition.x, 62, m_NirvanaCountLabel.transform.localPosition.z);
                }
                m_NirvanaBtnLabel.text = StrDictionary.GetClientDictionaryString(1662007);
                ///自动复活开启十秒后激活
                if (GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.BEGIN_TIME_RELIVE))
                {
                    System.DateTime dateTime = new System.DateTime(GameManager.gameManager.PlayerDataPool.LastDeathTime);
                    dateTime = dateTime.AddSeconds(10);
                    System.TimeSpan timeSpan = dateTime - ServerTimeHelper.GetCurDateTime();

                    if (timeSpan.TotalSeconds > 0)
                    {
                        StringBuilder sb = MyStrBuilder.Get();
                        sb.Append(StrDictionary.GetClientDictionaryString(1662007));
                        sb.Append("(");
                        sb.Append((int)timeSpan.TotalSeconds);
                        sb.Append(")");
                        string str = sb.ToString();
                        MyStrBuilder.Recycle(sb);
                        m_NirvanaBtnLabel.text = str;
                    }
                }
            }
        }
        // Instantiates a copy of m_effect under each of the four effect buttons.
        for (int i = 0; i < m_effectButtons.Length; i++)
        {
            GameObject btn = m_effectButtons[i];
            NGUITools.AddChild(btn, m_effect);
        }
        // The hook is synced here only when the checkbox is visible, which means the scene 101 and
        // level 60+ layouts.
        if (m_CheckBoxAutoRelive.activeSelf)
        {
            this.InitAutoRelive();
        }
        if (GameManager.gameManager.RunningScene == 54)
        {
            m_AddPower.SetActive(false);
        }
        // Registers the close and GuaJi-setting listeners and re-syncs the hook; OnDisable removes
        // the listeners.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);

        // Chooses the same way RechargeBtnOnClick does, so the label matches the screen the button
        // opens.
        if (isShowChouChong())
        {
            m_RechargeBtnLabel.text = StrDictionary.GetClientDictionaryString(1669251);
        }
        else
        {
            m_RechargeBtnLabel.text = StrDictionary.GetClientDictionaryString(1669241);
        }
    }

    /// <summary>
    /// Binds every widget by a fixed index into the GameObject, label, sprite and button lists from
    /// GetAttrList. The indexes must match the order of those lists, or the wrong widget is bound
    /// or the index goes out of range.
    /// </summary>
    private void InitAttr()
    {
        m_AttriList = this.GetAttrList();
        // 萌新
        m_Novice            = m_AttriList.m_lstGameObj[0];
        m_NoviceDieDesc     = m_AttriList.m_lstLabel[0];
        m_NoviceDescLabel   = m_AttriList.m_lstLabel[1];
        m_NoviceCopySceneLabel = m_AttriList.m_lstLabel[2];
        //
        m_Withdraw          = m_AttriList.m_lstGameObj[1];
        m_WithdrawSprite    = m_AttriList.m_lstSprite[0];
        m_WithdrawTimeLabel = m_AttriList.m_lstLabel[3];
        m_WithdrawDescLabel = m_AttriList.m_lstLabel[4];
        //
        m_Nirvana           = m_AttriList.m_lstGameObj[2];
        m_NirvanaSprite     = m_AttriList.m_lstSprite[1];
        m_CheckBoxHook      = m_AttriList.m_lstSprite[2];
        m_NirvanaCountLabel = m_AttriList.m_lstLabel[5];
        m_NirvanaDescLabel  = m_AttriList.m_lstLabel[6];
        m_NirvanaBtnLabel   = m_AttriList.m_lstLabel[7];
        //
        m_CommonCopySceneLabel = m_AttriList.m_lstLabel[8];
        m_CommonDieDesc = m_AttriList.m_lstLabel[9];
        //
        m_BossHome          = m_AttriList.m_lstGameObj[3];
        m_BossHomeDieLabel  = m_AttriList.m_lstLabel[10];
        m_BossHomeTimeLabel = m_AttriList.m_lstLabel[11];
        //
        m_GuildBattle = m_AttriList.m_lstGameObj[4];
        m_GuildBattleDieLabel = m_AttriList.m_lstLabel[12];
        m_GuildBattleTimeLabel = m_AttriList.m_lstLabel[13];
        //
        m_AutoRelive = m_AttriList.m_lstGameObj[5];
        m_AutoReliveLabel = m_AttriList.m_lstLabel[14];
        //
        m_TiredDeath = m_AttriList.m_lstGameObj[6];
        m_TiredDeathTimeLabel = m_AttriList.m_lstLabel[15];
        m_TiredDeathCostLabel = m_AttriList.m_lstLabel[16];
        // 充值label
        m_RechargeBtnLabel = m_AttriList.m_lstLabel[17];
        //特效
        m_effectButtons = new GameObject[4];
        // Index 14 goes first, then indexes 7 to 9. Awake treats all four the same way.
        m_effectButtons[0] = m_AttriList.m_lstGameObj[14];
        m_effectButtons[1] = m_AttriList.m_lstGameObj[7];
        m_effectButtons[2] = m_AttriList.m_lstGameObj[8];
        m_effectButtons[3] = m_AttriList.m_lstGameObj[9];
        m_effect = m_AttriList.m_lstGameObj[10];
        //增加战力btn
        m_AddPower = m_AttriList.m_lstGameObj[11];
        //自动复活
        m_CheckBoxAutoRelive = m_AttriList.m_lstGameObj[12];
        m_ScaleObj = m_AttriList.m_lstGameObj[13];
        // Buttons 2 and 9 both send revive type 3, and buttons 8 and 10 both close the tired-death
        // panel.
        m_AttriList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickNoviceBtn));
        m_AttriList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickWithdrawBtn));
        m_AttriList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickNirvanaBtn));
        m_AttriList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickBossHomeBtn));
        m_AttriList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClickGuildBattleBtn));
        m_AttriList.m_lstUIButton[5].onClick.Add(new EventDelegate(BeStrongBtnOnClick));
        m_AttriList.m_lstUIButton[6].onClick.Add(new EventDelegate(EquipSBtnOnClick));
        m_AttriList.m_lstUIButton[7].onClick.Add(new EventDelegate(ExpBtnOnClick));
        m_AttriList.m_lstUIButton[8].onClick.Add(new EventDelegate(OnClickTiredDeathCloseBtn));
        m_AttriList.m_lstUIButton[9].onClick.Add(new EventDelegate(OnClickReliveButton));
        m_AttriList.m_lstUIButton[10].onClick.Add(new EventDelegate(OnClickTiredDeathCloseBtn));
        m_AttriList.m_lstUIButton[11].onClick.Add(new EventDelegate(OnAutoReliveBtnClick));
        m_AttriList.m_lstUIButton[12].onClick.Add(new EventDelegate(RechargeBtnOnClick));

    }
    /// <summary>
    /// 当被启用的时候调用此方法
    /// </summary>
    public override void OnEnable()
    {
        // Each enable registers the handlers again; OnDisable must unregister them so no handler
        // stays registered twice.
        InitAutoRelive();
        UIManager.ClearAllCacheUI();
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseRelifeUI, CloseRelifeUI);
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_UpdateGuaJiSet, UpdateAutoRelive);
    }
    /// <summary>
    /// 当不被启用的时候调用此方法
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseRelifeUI, CloseRelifeUI);
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_UpdateGuaJiSet, UpdateAutoRelive);
    }

    /// <summary>
    /// 当被销毁的时候调用本方法
    /// </summary>
    public override void OnDestroy()
    {

        // Unregisters the listeners first, so no close or setting event reaches this component
        // while it is being torn down.
        this.OnDisable();
        // True only when no navigation button was pressed. The callback restores the main UI and
        // shows or closes the ladder, offline competition and ChiJi overlays for scenes 55, 57 and
        // 600.
        if (m_bIsShowMainUI)
        {
            UIManager.ShowUI(UIInfo.LogicMainUI, delegate (bool bSync, object[] vParam)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_MiniMapLogicInit, null);
                if (GameManager.gameManager.RunningScene == 55)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowLadderMainUI, null);
                }
                else
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseLadderMainUI, null);
                }
                if (GameManager.gameManager.RunningScene == 57)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowOfflineCompetitionMainUI, null);
                }
                else
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseOfflineCompetitionMainUI, null);
                }
                if (GameManager.gameManager.RunningScene == 600)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowChiJiMainUI, null);
                }
                else
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseChiJiMainUI, null);
                }
                GameManager.gameManager.LoadGroundOnCLick(GameManager.gameManager.GameSettingManager.GroupPointRoot);
            });
        }

    }

    public override void Update()
    {
        // Once the player is no longer dead the screen closes at once, before any timer work.
        if (!Singleton<ObjManager>.Instance.MainPlayer.IsDie())
        {
            CloseRelifeUI();
            return;
        }
        m_fUpdateTime += Time.deltaTime;
        // Limits work to one pass per 0.3 seconds. Subtracting instead of zeroing keeps leftover
        // time, so a 0.35-second frame carries 0.05 toward the next pass.
        if (m_fUpdateTime < 0.3)
        {
            return;
        }
        m_fUpdateTime -= 0.3f;
        // Time since death: server milliseconds are scaled to ticks, then LastDeathTime, read as
        // ticks, is subtracted.
        System.TimeSpan deathTime = new System.TimeSpan(ServerTimeHelper.CurServerTime * System.TimeSpan.TicksPerMillisecond - GameManager.gameManager.PlayerDataPool.LastDeathTime);
        if (m_TiredDeath.activeSelf)
        {
            // The tired-death panel gets a 60-second window. When it ends, the close handler hides
            // the panel and also plays the click sound.
            if (60 - deathTime.TotalSeconds <= 0)
                OnClickTiredDeathCloseBtn();
            else
            {
                if (m_lastTotalSecond != deathTime.TotalSeconds)
                {
                    m_TiredDeathTimeLabel.text = 60 - deathTime.TotalSeconds > 0 ? (int)(60 - deathTime.TotalSeconds) + "" : "0";
                    m_lastTotalSecond = deathTime.TotalSeconds;
                }
            }
        }

        if (m_AutoRelive.activeSelf)
        {
            // Example: 2.9 seconds after death the label shows 7 minus 2, which is 5. After 7
            // seconds it stays at 0.
            int time = 7 - (int)deathTime.TotalSeconds;
            m_AutoReliveLabel.text = time > 0 ? time + "" : "0";
        }
        // The countdown and Nirvana button refresh run only for the withdraw, boss home or guild
        // battle panels. They also need the copy-scene limit not reached and a recorded death
        // time.
        if ((m_Withdraw.activeSelf || m_BossHome.activeSelf || m_GuildBattle.activeSelf) && !m_CopySceneLimit)
        {
            if (GameManager.gameManager.PlayerDataPool.LastDeathTime > 0)
            {

                // Once elapsed time reaches m_TotalTime nothing is written, so the labels keep
                // their last text.
                if (deathTime.TotalSeconds >= m_TotalTime)
                {
                }
                else
                {
                    // Example: m_TotalTime 300 with 125 seconds elapsed leaves 175, so min 2 and
                    // second 55 give "2:55". With 295 seconds elapsed, 5 is left and the label
                    // reads "0:05".
                    int min = (m_TotalTime - (int)deathTime.TotalSeconds) / 60;
                    int second = (m_TotalTime - (int)deathTime.TotalSeconds) % 60;
                    // Strings are rebuilt only when the seconds value changes, because passes come
                    // every 0.3 seconds.
                    if (m_lastSecond != second)
                    {
                        if (second >= 10)
                        {
                            StringBuilder sb = MyStrBuilder.Get();

                            sb.Append(color);
                            sb.Append(min);
                            sb.Append(":");
                            sb.Append(second);
                            sb.Append("[-]");
                            sb.Append(StrDictionary.GetClientDictionaryString(1662008));
                            string str = sb.ToString();
                            MyStrBuilder.Recycle(sb);
                            m_WithdrawTimeLabel.text = str;
                            m_BossHomeTimeLabel.text = str;
                            m_GuildBattleTimeLabel.text = str;
                        }
                        else
                        {
                            StringBuilder sb = MyStrBuilder.Get();
                            sb.Append(color);
                            sb.Append(min);
                            sb.Append(":0");
                            sb.Append(second);
                            sb.Append("[-]");
                            sb.Append(StrDictionary.GetClientDictionaryString(1662008));
                            string str = sb.ToString();
                            MyStrBuilder.Recycle(sb);
                            m_WithdrawTimeLabel.text = str;
                            m_BossHomeTimeLabel.text = str;

                            // The guild battle label is built without the leading zero, so 5
                            // seconds reads "0:5" there.
                            StringBuilder sb_1 = MyStrBuilder.Get();
                            sb_1.Append(color);
                            sb_1.Append(min);
                            sb_1.Append(":");
                            sb_1.Append(second);
                            sb_1.Append("[-]");
                            sb_1.Append(StrDictionary.GetClientDictionaryString(1662008));
                            string str_1 = sb_1.ToString();
                            MyStrBuilder.Recycle(sb_1);
                            m_GuildBattleTimeLabel.text = str_1;
                        }
                        m_lastSecond = second;
                    }
                }
                // Runs while the button still carries the "(n)" suffix set in Awake. Example: 4
                // seconds elapsed gives "(6)". At exactly 0 the plain text returns, and this block
                // stops running.
                if (m_NirvanaBtnLabel.text != StrDictionary.GetClientDictionaryString(1662007))
                {
                    int timeRemain = 10 - (int)deathTime.TotalSeconds;
                    if (timeRemain == 0)
                    {
                        m_NirvanaBtnLabel.text = StrDictionary.GetClientDictionaryString(1662007);
                    }
                    else
                    {
                        StringBuilder sb = MyStrBuilder.Get();
                        sb.Append(StrDictionary.GetClientDictionaryString(1662007));
                        sb.Append("(");
                        sb.Append(timeRemain);
                        sb.Append(")");
                        string str = sb.ToString();
                        MyStrBuilder.Recycle(sb);
                        m_NirvanaBtnLabel.text = str;
                    }
                }
            }
        }
        // Closes any open tip UIs on every pass.
        if (UIManager.Instance().GetTipUICount() > 0)
            UIManager.CloseAllTipUI();
    }
    /// <summary>
    /// 返回太虛幻境
    /// </summary>
    void OnClickBackToHomeButton()
    {
    }
    ///< summary>
    ///返回活动副本界面
    ///</summary>
    public void OnClickNoviceBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(ECommonSoundID.ECommonSoundID_ButtonClick, 1.0f);
        // The novice button sends revive type 2.
        AddAndProcessCoroutine(this.SendReliveCommand(2));
    }
    ///< summary>
    ///出口复活按钮
    ///</summary>
    public void OnClickWithdrawBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(ECommonSoundID.ECommonSoundID_ButtonClick, 1.0f);
        // The withdraw button can open the tired-death panel instead. On scenes flagged
        // TiredDeath, impact 1005100 stacked 5 or more times within 60 seconds of death opens that
        // panel, and no revive is sent.
        Tab_SceneClass tsc = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (tsc != null)
        {
            if (tsc.TiredDeath)
            {
                System.TimeSpan deathTime = new System.TimeSpan(ServerTimeHelper.CurServerTime * System.TimeSpan.TicksPerMillisecond - GameManager.gameManager.PlayerDataPool.LastDeathTime);
                List<ClientImpactInfo> listImpact = GameManager.gameManager.PlayerDataPool.ClientImpactInfo;
                for (int jdex = 0; jdex < listImpact.Count; jdex++)
                {
                    if (listImpact[jdex].ImpactId == 1005100 && listImpact[jdex].OverLayCount >= 5 && deathTime.TotalSeconds < 60)
                    {
                        m_TiredDeath.SetActive(true);
                        m_TiredDeathTimeLabel.text = 60 - deathTime.TotalSeconds > 0 ? (int)(60 - deathTime.TotalSeconds) + "" : "0";
                        // cost holds whatever Awake's Nirvana price lookup stored, or 0 if that
                        // lookup did not run.
                        m_TiredDeathCostLabel.text = StrDictionary.GetClientDictionaryString(1662009, cost);
                        return;
                    }
                }
            }
        }
        // Scene 101 sends type 6, the same code as the guild battle button; other scenes send type
        // 1.
        if(GameManager.gameManager.RunningScene==101)
            AddAndProcessCoroutine(this.SendReliveCommand(6));
        else
            AddAndProcessCoroutine(this.SendReliveCommand(1));
    }
    ///< summary>
    ///涅槃复活按钮
    ///</summary>
    public void OnClickNirvanaBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(ECommonSoundID.ECommonSoundID_ButtonClick, 1.0f);
        // Sends the same type 3 as OnClickReliveButton.
        AddAndProcessCoroutine(this.SendReliveCommand(3));
    }
    ///< summary>
    ///BOSS之家复活按钮
    ///</summary>
    public void OnClickBossHomeBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(ECommonSoundID.ECommonSoundID_ButtonClick, 1.0f);
        AddAndProcessCoroutine(this.SendReliveCommand(4));
    }
    public void OnClickGuildBattleBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(ECommonSoundID.ECommonSoundID_ButtonClick, 1.0f);
        AddAndProcessCoroutine(this.SendReliveCommand(6));
    }
    public void OnClickReliveButton()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(ECommonSoundID.ECommonSoundID_ButtonClick, 1.0f);
        AddAndProcessCoroutine(this.SendReliveCommand(3));
    }
    public void OnClickTiredDeathCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(ECommonSoundID.ECommonSoundID_ButtonClick, 1.0f);
        m_TiredDeath.SetActive(false);
    }
    /// <summary>
    /// Waits 0.8 seconds, then sends a manual request with Auto set to false. Codes in use: 1
    /// withdraw, 2 novice, 3 Nirvana, 4 boss home, 6 guild battle and scene 101 withdraw.
    /// </summary>
    private IEnumerator SendReliveCommand(int Type)
    {
        //特效延迟使用
        yield return new WaitForSeconds(0.8f);
        CG_Player_ReLive vMsg = new CG_Player_ReLive();
        vMsg.Type = Type;
        vMsg.Auto = false;
        NetworkSystem.Instance.SendMessage(vMsg);
    }

    /// <summary>
    /// Called from Update once the player is alive, and by Event_CloseRelifeUI. It reuses an
    /// existing main UI, or creates one with OnShowMainUI as the callback and also shows the
    /// loading UI.
    /// </summary>
    public void CloseRelifeUI()
    {
        UIManager.ClearAllCacheUI();
        UIManager.CloseUI(UIInfo.RelifeUI);
        if (UIManager.GetUIByUIInfo(UIInfo.LogicMainUI) != null)
        {
            UIManager.ShowMainUI();
        }
        else
        {
            UIManager.ShowUI(UIInfo.LogicMainUI, OnShowMainUI);
            UIManager.ShowUI(UIInfo.LoadingUI);
        }
    }

    /// <summary>
    /// Runs after the main UI is created: fires the minimap init event and calls LoadGroundOnCLick
    /// with the group point root, as OnDestroy's callback also does.
    /// </summary>
    private void OnShowMainUI(bool bSucc, params object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_MiniMapLogicInit, null);
        GameManager.gameManager.LoadGroundOnCLick(GameManager.gameManager.GameSettingManager.GroupPointRoot);
    }

    public void RechargeBtnOnClick()
    {
        // Clearing the flag stops OnDestroy from reopening the main UI over the recharge screen.
        m_bIsShowMainUI = false;
        if (isShowChouChong())
        {
            UIManager.ShowUI(UIInfo.TopUpPanel);
        }
        else
        {
            // Opens the mall only if it is not already open; the callback then caches entry 0.
            if (UIManager.GetUIByUIInfo(UIInfo.RechageMallUI) == null)
            {
                UIManager.ShowUI(UIInfo.RechageMallUI, delegate (bool bSync, object[] vParam)
                {
                    UIManager.AddCacheUIInfo(0);
                });
            }
        }


    }

    public void BeStrongBtnOnClick()
    {
        // Keeps OnDestroy from showing the main UI while the strengthening screen opens.
        m_bIsShowMainUI = false;
        // If the function bit m_TelvarelJieOpenId (69) is open, the AuracleUI is used. Otherwise the
        // strengthening screen opens on its equipment set page.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, m_TelvarelJieOpenId))
        {
            UIManager.ShowUI(UIInfo.AuracleUI, delegate (bool bSynv, object[] vParam)
            {
                UIManager.AddCacheUIInfo(1);
                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel, null);
            });
        }
        else
        {
            // The page type is queued before ShowUI, so it is already in place when the screen
            // opens.
            UIManager.AddCacheUIInfoToUI(UIInfo.IntensifyEquipUI, (int)(UIInfo.IntensifyEquipPageType.IntensifyEquipPage_EquipSet));
            UIManager.ShowUI(UIInfo.IntensifyEquipUI, delegate (bool bSynv, object[] vParam)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel, null);
            });
        }
    }
    
    public void EquipSBtnOnClick()
    {
        m_bIsShowMainUI = false;
        // Clears cached UI entries first, then queues the equipment set page and shows the screen.
        // The callback adds EquipSBtnPanelID and fires the switch-panel event.
        UIManager.ClearAllCacheUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.IntensifyEquipUI, (int)(UIInfo.IntensifyEquipPageType.IntensifyEquipPage_EquipSet));
        UIManager.ShowUI(UIInfo.IntensifyEquipUI, delegate (bool bSynv, object[] vParam)
        {
            UIManager.AddCacheUIInfo(UIInfo.EquipSBtnPanelID);
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel, null);
        });
    }

    public void ExpBtnOnClick()
    {
        m_bIsShowMainUI = false;
        // Same sequence as EquipSBtnOnClick, but queues the Faction page and caches ExpBtnPanelID.
        UIManager.ClearAllCacheUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.IntensifyEquipUI, (int)(UIInfo.IntensifyEquipPageType.IntensifyEquipPage_Faction));
        UIManager.ShowUI(UIInfo.IntensifyEquipUI, delegate (bool bSynv, object[] vParam)
        {
            UIManager.AddCacheUIInfo(UIInfo.ExpBtnPanelID);
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel, null);
        });
    }

    public void InitAutoRelive()
    {
        // The hook sprite is shown exactly when the BEGIN_TIME_RELIVE GuaJi setting is on.
        bool value = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.BEGIN_TIME_RELIVE);
        m_CheckBoxHook.gameObject.SetActive(value);
    }

    public void OnAutoReliveBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(ECommonSoundID.ECommonSoundID_HookClick, 1.0f);
        bool value = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.BEGIN_TIME_RELIVE);
        // Only flips the setting; the hook changes when UpdateAutoRelive receives
        // Event_UpdateGuaJiSet.
        GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.BEGIN_TIME_RELIVE, !value);
    }

    private void UpdateAutoRelive(int nType, int nGuaJieValue)
    {
        // Other setting types are ignored. For BEGIN_TIME_RELIVE, bit nType of nGuaJieValue
        // decides whether the hook shows.
        if (nType == (int)EGuaJiGameSetType.BEGIN_TIME_RELIVE)
        {
            bool bIsOpen = BitOperator.GetBitFlag(nGuaJieValue, nType);
            m_CheckBoxHook.gameObject.SetActive(bIsOpen);
        }
    }

    public bool isShowChouChong()
    {
        // True while any of the new recharge rewards is unclaimed or not yet claimable. The result
        // picks both the recharge label text and the screen the button opens.
        if (IsGetAllNewShouChongReward())
            return false;
        return true;
    }

    /// <summary>
    /// 是否全部领取新手充值奖励
    /// </summary>
    /// <returns></returns>
    private bool IsGetAllNewShouChongReward()
    {
        // Checks gift rows 700 to 702 against mission value 470: row 700 is claimable when that
        // value is above 0, and the others when it reaches their Param. Rows that are missing are
        // skipped, so the result is true when every found row is both claimable and claimed.
        int value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(470);
        for (int i = 700; i <= 702; i++)
        {
            Tab_OperationActivityGift giftReward = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(i);
            if (giftReward != null)
            {
                bool canReceive = false;
                if (giftReward.ID == 700)
                {
                    canReceive = value > 0;
                }
                else
                {
                    canReceive = value >= giftReward.Param;
                }

                // Claim state is bit (ID - 699) of mission value 2802, so rows 700, 701 and 702
                // use bits 1, 2 and 3. A clear bit makes hasReceive true and the method return
                // false.
                bool hasReceive = (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(2802) & (1 << (giftReward.ID - 699))) == 0;
                if (!canReceive)
                {
                    return false;
                }
                else if (canReceive)
                {
                    if (hasReceive)
                    {
                        return false;
                    }
                }
            }
        }
        return true;
    }
}
