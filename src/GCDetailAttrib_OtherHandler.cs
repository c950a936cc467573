/*
 * Handles the server message that carries another player's detailed attributes. Execute clears the
 * shared OtherPlayerData held by GameManager and copies into it each field whose Specified flag is
 * set. It then opens a window chosen by which request flag the message carries. Team member and
 * guild member requests both show TeamMemberInfoEntrust. Any other case opens PlayerDetailUI and
 * passes the message to OpenUIOnCall_PlayerDetail, which fires a check-info event and positions
 * the panel. All writes go to that one OtherPlayerData object, whichever player the message
 * describes.
 */
using System;
using Shark;
/// <summary>
/// 获取其他玩家基础属性信息
/// </summary>
public class GCDetailAttrib_OtherHandler
{
    /// <summary>
    /// Entry point for one GC_DetailAttribute_Other message; msg arrives typed as object, so it is
    /// cast before any field is read.
    /// </summary>
    public static void Execute(object msg)
    {
        GC_DetailAttribute_Other gc_base_attr_info = msg as GC_DetailAttribute_Other;
        // A null msg or one of another type fails the cast and returns here, leaving
        // OtherPlayerData and every window untouched.
        if (gc_base_attr_info == null)
            return;

        // CleanUp runs before every copy; moving it below any assignment would discard what that
        // assignment wrote, since all writes target this same OtherPlayerData object.
        GameManager.gameManager.OtherPlayerData.CleanUp();
        // Each copy is guarded by its Specified flag, so a field the message leaves out is not
        // written here; for example, with SexSpecified false, Sex keeps whatever CleanUp left.
        if(gc_base_attr_info.SexSpecified)GameManager.gameManager.OtherPlayerData.Sex = gc_base_attr_info.Sex;
        if(gc_base_attr_info.HpMaxSpecified)GameManager.gameManager.OtherPlayerData.HpMax = gc_base_attr_info.HpMax;
        if(gc_base_attr_info.PAttackSpecified)GameManager.gameManager.OtherPlayerData.PAttack = gc_base_attr_info.PAttack;
        if(gc_base_attr_info.MAttackSpecified)GameManager.gameManager.OtherPlayerData.MAttack = gc_base_attr_info.MAttack;
        if(gc_base_attr_info.PMDefenceSpecified)GameManager.gameManager.OtherPlayerData.PMDefence = gc_base_attr_info.PMDefence;
        if(gc_base_attr_info.CriticalSpecified)GameManager.gameManager.OtherPlayerData.Critical = gc_base_attr_info.Critical;
        if(gc_base_attr_info.HitSpecified)GameManager.gameManager.OtherPlayerData.Hit = gc_base_attr_info.Hit;
        if(gc_base_attr_info.MissSpecified)GameManager.gameManager.OtherPlayerData.Miss = gc_base_attr_info.Miss;
        if(gc_base_attr_info.AttackSpeedSpecified)GameManager.gameManager.OtherPlayerData.AttackSpeed = gc_base_attr_info.AttackSpeed;
        if(gc_base_attr_info.MoveSpeedSpecified)GameManager.gameManager.OtherPlayerData.MoveSpeed = gc_base_attr_info.MoveSpeed;
        if(gc_base_attr_info.ElemAttackSpecified)GameManager.gameManager.OtherPlayerData.ElemAttack = gc_base_attr_info.ElemAttack;
        if(gc_base_attr_info.ElemDefenceSpecified)GameManager.gameManager.OtherPlayerData.ElemDefence = gc_base_attr_info.ElemDefence;
        if(gc_base_attr_info.DamageIncPercentSpecified)GameManager.gameManager.OtherPlayerData.DamageIncPercent = gc_base_attr_info.DamageIncPercent;
        if(gc_base_attr_info.PMDamageDecPercentSpecified)GameManager.gameManager.OtherPlayerData.PMDamageDecPercent = gc_base_attr_info.PMDamageDecPercent;
        if(gc_base_attr_info.CritDamIncSpecified)GameManager.gameManager.OtherPlayerData.CritDamInc = gc_base_attr_info.CritDamInc;
        if(gc_base_attr_info.CritDamDecSpecified)GameManager.gameManager.OtherPlayerData.CritDamDec = gc_base_attr_info.CritDamDec;
        if(gc_base_attr_info.HuiXinHitRateSpecified)GameManager.gameManager.OtherPlayerData.HuiXinHitRate = gc_base_attr_info.HuiXinHitRate;
        if(gc_base_attr_info.HXDamageIncPercentSpecified)GameManager.gameManager.OtherPlayerData.HXDamageIncPercent = gc_base_attr_info.HXDamageIncPercent;
        if (gc_base_attr_info.MenPaiSpecified)GameManager.gameManager.OtherPlayerData.MenPai = gc_base_attr_info.MenPai;
        // The message's UserName is stored as Name, which the team-member branch below reads when
        // it fires its event.
        if (gc_base_attr_info.UserNameSpecified) GameManager.gameManager.OtherPlayerData.Name = gc_base_attr_info.UserName;
        if (gc_base_attr_info.LevelSpecified)GameManager.gameManager.OtherPlayerData.Level = gc_base_attr_info.Level;
        if (gc_base_attr_info.HuaShenLevelSpecified) GameManager.gameManager.OtherPlayerData.HuaShenLevel = gc_base_attr_info.HuaShenLevel;
        // ObjId, with Name and Level, is read back from OtherPlayerData for the LookTargetInfo
        // event in the team-member branch.
        if (gc_base_attr_info.ObjIdSpecified)GameManager.gameManager.OtherPlayerData.ObjId = gc_base_attr_info.ObjId;
        if (gc_base_attr_info.GuidSpecified)GameManager.gameManager.OtherPlayerData.Guid = gc_base_attr_info.Guid;
        if (gc_base_attr_info.TeamIdSpecified) GameManager.gameManager.OtherPlayerData.TeamId = gc_base_attr_info.TeamId;
        if (gc_base_attr_info.TeamMemberCountSpecified) GameManager.gameManager.OtherPlayerData.TeamMemberCount = gc_base_attr_info.TeamMemberCount;
        if (gc_base_attr_info.CurrentTitleSpecified) GameManager.gameManager.OtherPlayerData.CurrentTitle = gc_base_attr_info.CurrentTitle;
        if (gc_base_attr_info.AvatarColorChangeSpecified) GameManager.gameManager.OtherPlayerData.AvatarColorChange = gc_base_attr_info.AvatarColorChange;
        // AvatarColorInfos has no Specified guard, so it always takes the message's
        // AvatarColorInfo as is, null included.
        GameManager.gameManager.OtherPlayerData.AvatarColorInfos = gc_base_attr_info.AvatarColorInfo;
        if (gc_base_attr_info.GuildNameSpecified) GameManager.gameManager.OtherPlayerData.GuildName = gc_base_attr_info.GuildName;
        if (gc_base_attr_info.GuildPositionSpecified) GameManager.gameManager.OtherPlayerData.GuildPostition = gc_base_attr_info.GuildPosition;
        if (gc_base_attr_info.ClothModelIdSpecified) GameManager.gameManager.OtherPlayerData.ClothModelId = gc_base_attr_info.ClothModelId;
        if (gc_base_attr_info.WeaponModelIdSpecified) GameManager.gameManager.OtherPlayerData.WeaponModelId = gc_base_attr_info.WeaponModelId;
        if (gc_base_attr_info.BigLevelSpecified) GameManager.gameManager.OtherPlayerData.BigLevel = gc_base_attr_info.BigLevel;
        if (gc_base_attr_info.SmallLevelSpecified) GameManager.gameManager.OtherPlayerData.SmallLevel = gc_base_attr_info.SmallLevel;
        if (gc_base_attr_info.ChangeJobLevelSpecified) GameManager.gameManager.OtherPlayerData.ChangeJobLevel = gc_base_attr_info.ChangeJobLevel;
        if (gc_base_attr_info.CombatPowerSpecified)GameManager.gameManager.OtherPlayerData.CombatPower =gc_base_attr_info.CombatPower;
        // FillOtherEquips is called only when the list exists and has at least one entry; with
        // null or zero entries nothing is called, and the equipment state stays as CleanUp left
        // it.
        if (gc_base_attr_info.OtherEquipList != null && gc_base_attr_info.OtherEquipList.Count > 0)
        {
            GameManager.gameManager.OtherPlayerData.FillOtherEquips(gc_base_attr_info.OtherEquipList);
        }
        if (gc_base_attr_info.PMAttackSpecified) GameManager.gameManager.OtherPlayerData.PMAttack = gc_base_attr_info.PMAttack;
        if (gc_base_attr_info.WingIdSpecified) GameManager.gameManager.OtherPlayerData.WingId =gc_base_attr_info.WingId;
        if (gc_base_attr_info.PenetrateSpecified) GameManager.gameManager.OtherPlayerData.Penetrate =gc_base_attr_info.Penetrate;
        if (gc_base_attr_info.TenacitySpecified) GameManager.gameManager.OtherPlayerData.Tenacity =gc_base_attr_info.Tenacity;
        if (gc_base_attr_info.DamageDecSpecified) GameManager.gameManager.OtherPlayerData.DamageDec = gc_base_attr_info.DamageDec;
        if (gc_base_attr_info.DamageIncSpecified) GameManager.gameManager.OtherPlayerData.DamageInc = gc_base_attr_info.DamageInc;
        if (gc_base_attr_info.ShanBiLvSpecified) GameManager.gameManager.OtherPlayerData.ShanBiLv = gc_base_attr_info.ShanBiLv;
        if (gc_base_attr_info.DamageIncPercent1Specified) GameManager.gameManager.OtherPlayerData.DamageIncPercent1 =gc_base_attr_info.DamageIncPercent1;
        if (gc_base_attr_info.DamageIncPercent2Specified) GameManager.gameManager.OtherPlayerData.DamageIncPercent2 =gc_base_attr_info.DamageIncPercent2;
        if (gc_base_attr_info.DamageIncPercent3Specified) GameManager.gameManager.OtherPlayerData.DamageIncPercent3 =gc_base_attr_info.DamageIncPercent3;
        if (gc_base_attr_info.DamageIncPercent4Specified) GameManager.gameManager.OtherPlayerData.DamageIncPercent4 =gc_base_attr_info.DamageIncPercent4;
        if (gc_base_attr_info.DamageIncPercent5Specified) GameManager.gameManager.OtherPlayerData.DamageIncPercent5 =gc_base_attr_info.DamageIncPercent5;
        if (gc_base_attr_info.DamageIncPercent6Specified) GameManager.gameManager.OtherPlayerData.DamageIncPercent6 =gc_base_attr_info.DamageIncPercent6;
        if (gc_base_attr_info.DamageIncPercent7Specified) GameManager.gameManager.OtherPlayerData.DamageIncPercent7 =gc_base_attr_info.DamageIncPercent7;
        if (gc_base_attr_info.DamageIncPercent8Specified) GameManager.gameManager.OtherPlayerData.DamageIncPercent8 =gc_base_attr_info.DamageIncPercent8;
        if (gc_base_attr_info.PMDamageDecPercent1Specified) GameManager.gameManager.OtherPlayerData.PMDamageDecPercent1 =gc_base_attr_info.PMDamageDecPercent1;
        if (gc_base_attr_info.PMDamageDecPercent2Specified) GameManager.gameManager.OtherPlayerData.PMDamageDecPercent2 =gc_base_attr_info.PMDamageDecPercent2;
        if (gc_base_attr_info.PMDamageDecPercent3Specified) GameManager.gameManager.OtherPlayerData.PMDamageDecPercent3 =gc_base_attr_info.PMDamageDecPercent3;
        if (gc_base_attr_info.PMDamageDecPercent4Specified) GameManager.gameManager.OtherPlayerData.PMDamageDecPercent4 =gc_base_attr_info.PMDamageDecPercent4;
        if (gc_base_attr_info.PMDamageDecPercent5Specified) GameManager.gameManager.OtherPlayerData.PMDamageDecPercent5 =gc_base_attr_info.PMDamageDecPercent5;
        if (gc_base_attr_info.PMDamageDecPercent6Specified) GameManager.gameManager.OtherPlayerData.PMDamageDecPercent6 =gc_base_attr_info.PMDamageDecPercent6;
        if (gc_base_attr_info.PMDamageDecPercent7Specified) GameManager.gameManager.OtherPlayerData.PMDamageDecPercent7 =gc_base_attr_info.PMDamageDecPercent7;
        if (gc_base_attr_info.BlockPercentSpecified) GameManager.gameManager.OtherPlayerData.BlockPercent =gc_base_attr_info.BlockPercent;
        if (gc_base_attr_info.BlockIncPerentSpecified) GameManager.gameManager.OtherPlayerData.BlockIncPerent =gc_base_attr_info.BlockIncPerent;
        if (gc_base_attr_info.BlockDecPercentSpecified) GameManager.gameManager.OtherPlayerData.BlockDecPercent =gc_base_attr_info.BlockDecPercent;
        if (gc_base_attr_info.PenetrationPercentSpecified) GameManager.gameManager.OtherPlayerData.PenetrationPercent =gc_base_attr_info.PenetrationPercent;
        if (gc_base_attr_info.ActivityAvatarIdSpecified) GameManager.gameManager.OtherPlayerData.ActivityAvatarID = gc_base_attr_info.ActivityAvatarId;
        if (gc_base_attr_info.NormalBattleHealingSpecified) GameManager.gameManager.OtherPlayerData.NormalBattleHealing = gc_base_attr_info.NormalBattleHealing;
        if (gc_base_attr_info.SkillDamageDelPercentSpecified) GameManager.gameManager.OtherPlayerData.SkillDamageDelPercent = gc_base_attr_info.SkillDamageDelPercent;
        // PartnerName is first forced to an empty string, so it is "" whenever
        // PartnerNameSpecified is false, whatever CleanUp does; when the flag is true the next
        // line overwrites it.
        GameManager.gameManager.OtherPlayerData.PartnerName = "";
        if (gc_base_attr_info.PartnerNameSpecified) GameManager.gameManager.OtherPlayerData.PartnerName = gc_base_attr_info.PartnerName;
        if (gc_base_attr_info.DeCriticalSpecified) GameManager.gameManager.OtherPlayerData.DeCritical = gc_base_attr_info.DeCritical;
        if (gc_base_attr_info.SkillDamageIncPercentSpecified) GameManager.gameManager.OtherPlayerData.SkillDamageIncPercent = gc_base_attr_info.SkillDamageIncPercent;
        if (gc_base_attr_info.AttackRecoverHpSpecified) GameManager.gameManager.OtherPlayerData.AttackRecoverHp = gc_base_attr_info.AttackRecoverHp;
        if (gc_base_attr_info.XuanMingAttackSpecified) GameManager.gameManager.OtherPlayerData.XuanMingAttack = gc_base_attr_info.XuanMingAttack;
        if (gc_base_attr_info.XuanMingDefenceSpecified) GameManager.gameManager.OtherPlayerData.XuanMingDefence = gc_base_attr_info.XuanMingDefence;
        if (gc_base_attr_info.ChunYangAttackSpecified) GameManager.gameManager.OtherPlayerData.ChunYangAttack = gc_base_attr_info.ChunYangAttack;
        if (gc_base_attr_info.ChunYangDefenceSpecified) GameManager.gameManager.OtherPlayerData.ChunYangDefence = gc_base_attr_info.ChunYangDefence;
        if (gc_base_attr_info.WuJiAttackSpecified) GameManager.gameManager.OtherPlayerData.WuJiAttack = gc_base_attr_info.WuJiAttack;
        if (gc_base_attr_info.WuJiDefenceSpecified) GameManager.gameManager.OtherPlayerData.WuJiDefence = gc_base_attr_info.WuJiDefence;
        if (gc_base_attr_info.HeadPeiShiIdSpecified) GameManager.gameManager.OtherPlayerData.HeadPeiShiId = gc_base_attr_info.HeadPeiShiId;
        if (gc_base_attr_info.XingHunSelectIdSpecified) GameManager.gameManager.OtherPlayerData.XingHunSelectId = gc_base_attr_info.XingHunSelectId;
        if (gc_base_attr_info.BasePMDefenceSpecified) GameManager.gameManager.OtherPlayerData.BasePMDefence = gc_base_attr_info.BasePMDefence;
        // The message's KneadFaceFinalData is stored under the KneadFaceData property.
        if (gc_base_attr_info.KneadFaceFinalDataSpecified) GameManager.gameManager.OtherPlayerData.KneadFaceData = gc_base_attr_info.KneadFaceFinalData;
        // HairId has no Specified guard and is always copied from the message.
        GameManager.gameManager.OtherPlayerData.HairId = gc_base_attr_info.HairId;
        // The three window branches exclude each other and are tested in this order, so a team
        // member request wins even when GuildMemberRequest is also set. Each flag counts only when
        // both its Specified bit and its value are true.
        if (gc_base_attr_info.TeamMemberRequestSpecified && gc_base_attr_info.TeamMemberRequest == true)
        {
            UIManager.ShowUI(UIInfo.TeamMemberInfoEntrust);
            var mb = GameManager.gameManager.OtherPlayerData;
            // Name, Level and ObjId are read from OtherPlayerData, not from the message. They hold
            // the values copied above, or what CleanUp left when the message did not specify them.
            CEventManager.Instance.FireEvent<string, int, int>(EEventType.Event_LookTargetInfo_Other, mb.Name, mb.Level, mb.ObjId);
        }
        else if (gc_base_attr_info.GuildMemberRequestSpecified && gc_base_attr_info.GuildMemberRequest == true)
        {
            // The guild member window is closed before the entrust window opens; unlike the team
            // branch, this branch fires no LookTargetInfo event.
            UIManager.CloseUI(UIInfo.GuildMember,true);
            UIManager.ShowUI(UIInfo.TeamMemberInfoEntrust);
        }
        else
        {
            // The message itself is the window parameter; OpenUIOnCall_PlayerDetail reads it back
            // as vParam[0].
            UIManager.ShowUI(UIInfo.PlayerDetailUI, OpenUIOnCall_PlayerDetail, gc_base_attr_info);
        }
        // The copies from here on run after the window branch. A handler that runs during the
        // ShowUI or FireEvent calls above and reads OtherPlayerData therefore sees the ShenTong,
        // realm, PVP, XingHuo, XingHui, XingHun, Gold, HuiXin-dec, ShenYu and ShenJi fields as
        // CleanUp left them. The message names ShenTongPVP, ShenTongPVE1 and ShenTongPVE2 map to
        // the DamageIncPercent properties.
        if (gc_base_attr_info.ShenTongPVPSpecified) GameManager.gameManager.OtherPlayerData.ShenTongPVPDamageIncPercent = gc_base_attr_info.ShenTongPVP;
        if (gc_base_attr_info.ShenTongPVE1Specified) GameManager.gameManager.OtherPlayerData.ShenTongPVEDamageIncPercent1 = gc_base_attr_info.ShenTongPVE1;
        if (gc_base_attr_info.ShenTongPVE2Specified) GameManager.gameManager.OtherPlayerData.ShenTongPVEDamageIncPercent2 = gc_base_attr_info.ShenTongPVE2;
        if (gc_base_attr_info.RealmSuppressPercentSpecified) GameManager.gameManager.OtherPlayerData.RealmSuppressPercent = gc_base_attr_info.RealmSuppressPercent;
        if (gc_base_attr_info.RealmResistPercentSpecified) GameManager.gameManager.OtherPlayerData.RealmResistPercent = gc_base_attr_info.RealmResistPercent;
        if (gc_base_attr_info.PVPDamageIncPercentSpecified) GameManager.gameManager.OtherPlayerData.PVPDamageIncPercent = gc_base_attr_info.PVPDamageIncPercent;
        if (gc_base_attr_info.PVPDamageDecPercentSpecified) GameManager.gameManager.OtherPlayerData.PVPDamageDecPercent = gc_base_attr_info.PVPDamageDecPercent;
        if (gc_base_attr_info.XingHuoAttackSpecified) GameManager.gameManager.OtherPlayerData.XingHuoAttack = gc_base_attr_info.XingHuoAttack;
        if (gc_base_attr_info.XingHuoDefenseSpecified) GameManager.gameManager.OtherPlayerData.XingHuoDefense = gc_base_attr_info.XingHuoDefense;
        if (gc_base_attr_info.XingHuiAttackSpecified) GameManager.gameManager.OtherPlayerData.XingHuiAttack = gc_base_attr_info.XingHuiAttack;
        if (gc_base_attr_info.XingHuiDefenseSpecified) GameManager.gameManager.OtherPlayerData.XingHuiDefense = gc_base_attr_info.XingHuiDefense;
        if (gc_base_attr_info.XingHunAttackSpecified) GameManager.gameManager.OtherPlayerData.XingHunAttack = gc_base_attr_info.XingHunAttack;
        if (gc_base_attr_info.XingHunDefenseSpecified) GameManager.gameManager.OtherPlayerData.XingHunDefense = gc_base_attr_info.XingHunDefense;
        if (gc_base_attr_info.XingHuoIncPercentSpecified) GameManager.gameManager.OtherPlayerData.XingHuoIncPercent = gc_base_attr_info.XingHuoIncPercent;
        if (gc_base_attr_info.XingHuiIncPercentSpecified) GameManager.gameManager.OtherPlayerData.XingHuiIncPercent = gc_base_attr_info.XingHuiIncPercent;
        if (gc_base_attr_info.XingHunIncPercentSpecified) GameManager.gameManager.OtherPlayerData.XingHunIncPercent = gc_base_attr_info.XingHunIncPercent;
        if (gc_base_attr_info.GoldAttackElectricSpecified) GameManager.gameManager.OtherPlayerData.GoldAttackElectric = gc_base_attr_info.GoldAttackElectric;
        if (gc_base_attr_info.GoldDefenceElectricSpecified) GameManager.gameManager.OtherPlayerData.GoldDefenceElectric = gc_base_attr_info.GoldDefenceElectric;
        if (gc_base_attr_info.GoldAttackForstSpecified) GameManager.gameManager.OtherPlayerData.GoldAttackForst = gc_base_attr_info.GoldAttackForst;
        if (gc_base_attr_info.GoldDefenceForstSpecified) GameManager.gameManager.OtherPlayerData.GoldDefenceForst = gc_base_attr_info.GoldDefenceForst;
        if (gc_base_attr_info.GoldAttackSnowSpecified) GameManager.gameManager.OtherPlayerData.GoldAttackSnow = gc_base_attr_info.GoldAttackSnow;
        if (gc_base_attr_info.GoldDefenceSnowSpecified) GameManager.gameManager.OtherPlayerData.GoldDefenceSnow = gc_base_attr_info.GoldDefenceSnow;
        if (gc_base_attr_info.GoldAttackIceSpecified) GameManager.gameManager.OtherPlayerData.GoldAttackIce = gc_base_attr_info.GoldAttackIce;
        if (gc_base_attr_info.GoldDefenceIceSpecified) GameManager.gameManager.OtherPlayerData.GoldDefenceIce = gc_base_attr_info.GoldDefenceIce;
        if (gc_base_attr_info.GoldAttackFireSpecified) GameManager.gameManager.OtherPlayerData.GoldAttackFire = gc_base_attr_info.GoldAttackFire;
        if (gc_base_attr_info.GoldDefenceFireSpecified) GameManager.gameManager.OtherPlayerData.GoldDefenceFire = gc_base_attr_info.GoldDefenceFire;
        if (gc_base_attr_info.GoldAttackThunderSpecified) GameManager.gameManager.OtherPlayerData.GoldAttackThunder = gc_base_attr_info.GoldAttackThunder;
        if (gc_base_attr_info.GoldDefenceThunderSpecified) GameManager.gameManager.OtherPlayerData.GoldDefenceThunder = gc_base_attr_info.GoldDefenceThunder;
        if (gc_base_attr_info.HuiXinHitDecRateSpecified) GameManager.gameManager.OtherPlayerData.HuiXinHitDecRate = gc_base_attr_info.HuiXinHitDecRate;
        if (gc_base_attr_info.HuiXinDamageDecPercentSpecified) GameManager.gameManager.OtherPlayerData.HuiXinDamageDecPercent = gc_base_attr_info.HuiXinDamageDecPercent;
        if (gc_base_attr_info.ShenYuHitPercentSpecified) GameManager.gameManager.OtherPlayerData.ShenYuHitPercent = gc_base_attr_info.ShenYuHitPercent;
        if (gc_base_attr_info.ShenYuMissPercentSpecified) GameManager.gameManager.OtherPlayerData.ShenYuMissPercent = gc_base_attr_info.ShenYuMissPercent;
        if (gc_base_attr_info.ShenYuPercentSpecified) GameManager.gameManager.OtherPlayerData.ShenYuPercent = gc_base_attr_info.ShenYuPercent;
        if (gc_base_attr_info.ShenYuIncPercentSpecified) GameManager.gameManager.OtherPlayerData.ShenYuIncPercent = gc_base_attr_info.ShenYuIncPercent;
        if (gc_base_attr_info.ShenJiPercentSpecified) GameManager.gameManager.OtherPlayerData.ShenJiPercent = gc_base_attr_info.ShenJiPercent;
        if (gc_base_attr_info.ShenJiDelPercentSpecified) GameManager.gameManager.OtherPlayerData.ShenJiDelPercent = gc_base_attr_info.ShenJiDelPercent;
        if (gc_base_attr_info.ShenJiDamIncPercentSpecified) GameManager.gameManager.OtherPlayerData.ShenJiDamIncPercent = gc_base_attr_info.ShenJiDamIncPercent;
        if (gc_base_attr_info.ShenJiDamDelPercentSpecified) GameManager.gameManager.OtherPlayerData.ShenJiDamDelPercent = gc_base_attr_info.ShenJiDamDelPercent;
    }

    /// <summary>
    /// Callback given to ShowUI for PlayerDetailUI. vParam[0] is the GC_DetailAttribute_Other
    /// passed at that call; any other object there makes the cast yield null.
    /// </summary>
    static void OpenUIOnCall_PlayerDetail(bool bSync, object[] vParam)
    {
        GC_DetailAttribute_Other gc_base_attr_info = vParam[0] as GC_DetailAttribute_Other;
        // The check-info event fires before the window lookup, so listeners receive the message
        // even when the panel object cannot be found.
        CEventManager.Instance.FireEvent(EEventType.Event_CheckTargetInfo_Other, gc_base_attr_info);
        UnityEngine.GameObject go = UIManager.GetUIByUIInfo(UIInfo.PlayerDetailUI);
        // With no PlayerDetailUI object, the panel is not positioned, but the event above has
        // already fired.
        if (go == null)
        {
            return;
        }
        PlayerDetailLogic logic = ComponentFactory.Inst.GetComponent<PlayerDetailLogic>(go);
        // The side defaults to true when IsRight is unspecified. For example, a message without
        // IsRight calls UpdatePosition(true), and one with IsRight set to false calls
        // UpdatePosition(false).
        logic.UpdatePosition(gc_base_attr_info.IsRightSpecified ? gc_base_attr_info.IsRight : true);
    }
}
