/*
 * Client-side handlers for ladder and ranking server messages. Each one exposes a static
 * Execute(object) that casts the message to its expected type and returns without effect when the
 * cast gives null. Several handlers write the payload into GameManager's shared PlayerDataPool or
 * OtherPlayerData and then fire a CEventManager event so listeners can refresh; some also open a
 * UI panel. The attribute handler resets OtherPlayerData, copies only the fields the message marks
 * as specified, and then picks the ladder attribute panel or the general one by comparing the
 * copied Guid with the main player's. The ladder and XinRui rank handlers pass their payloads
 * straight through as event arguments and store nothing on the client.
 */
using System;
using Games.LogicObj;


namespace Shark
{
    public class GC_Ladder_Round_Result_Handlre
    {
        /// <summary>
        /// Records the round result, then fires the update event with a null argument, then opens
        /// the victory-or-defeat panel. Because the record comes first, any listener that reads
        /// LadderMatchData during the event finds this round already added.
        /// </summary>
        public static void Execute(object msg)
        {
            // The as cast gives null for a null message and for a message of another type, so in
            // both cases the handler ends with no state change. Every handler in these files
            // starts with this same guard.
            GC_Ladder_Round_Result rsp = msg as GC_Ladder_Round_Result;
            if (rsp == null)
                return;

            // The event below carries no payload, so listeners must read the result from
            // LadderMatchData; if this call were dropped or moved after the event, they would see
            // stale data.
            GameManager.gameManager.PlayerDataPool.LadderMatchData.AddLadderRoundResult(rsp.result);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateRoundResult, null);


            UIManager.ShowUI(UIInfo.LadderVictoryOrDefeatPanel);
        }
    }

    /**
	 * 回复活动排行榜数据
	 */
    public class LGC_RetLadderRank_Handler
    {
        public static void Execute(object msg)
        {
            LGC_RetLadderRank rsp = msg as LGC_RetLadderRank;
            if (rsp == null)
                return;

            // The season-number event is fired before the rank event, and neither
            // CompletedSeasonNum nor Rank is kept anywhere on the client. A later consumer that
            // needs either value must take it from the event argument.
            CEventManager.Instance.FireEvent(EEventType.Event_InitLadderSeasionPanel, rsp.CompletedSeasonNum);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateLadderRank, rsp.Rank);
        }
    }

    public class GC_DetailAttribute_Ladder_Haneler
    {
        /// <summary>
        /// Rebuilds OtherPlayerData from one detail message, field by field, and then opens an
        /// attribute panel for it. The panel choice depends on the Guid copied below, so the copy
        /// has to finish before the comparison at the end.
        /// </summary>
        public static void Execute(object msg)
        {
            GC_DetailAttribute_Ladder rsp = msg as GC_DetailAttribute_Ladder;
            if (rsp == null)
                return;

            // Runs before any copy so that whatever CleanUp resets cannot overwrite values taken
            // from this message. A field whose Specified flag is false keeps the state CleanUp
            // leaves behind.
            GameManager.gameManager.OtherPlayerData.CleanUp();
            // Each field is copied only when the message's matching Specified flag is set. For
            // example, a message with SexSpecified false leaves OtherPlayerData.Sex as CleanUp
            // left it, even if rsp.Sex holds a value.
            if(rsp.SexSpecified)
                GameManager.gameManager.OtherPlayerData.Sex = rsp.Sex;
            if(rsp.HpMaxSpecified)
                GameManager.gameManager.OtherPlayerData.HpMax = rsp.HpMax;
            if(rsp.PAttackSpecified)
                GameManager.gameManager.OtherPlayerData.PAttack = rsp.PAttack;
            if(rsp.MAttackSpecified)
                GameManager.gameManager.OtherPlayerData.MAttack = rsp.MAttack;
            if(rsp.PMDefenceSpecified)
                GameManager.gameManager.OtherPlayerData.PMDefence = rsp.PMDefence;
			if (rsp.CriticalSpecified)
				GameManager.gameManager.OtherPlayerData.Critical = rsp.Critical;
			if (rsp.HitSpecified)
				GameManager.gameManager.OtherPlayerData.Hit = rsp.Hit;
			if (rsp.MissSpecified)
				GameManager.gameManager.OtherPlayerData.Miss = rsp.Miss;
			if (rsp.AttackSpeedSpecified)
				GameManager.gameManager.OtherPlayerData.AttackSpeed = rsp.AttackSpeed;
			if (rsp.MoveSpeedSpecified)
				GameManager.gameManager.OtherPlayerData.MoveSpeed = rsp.MoveSpeed;
			if (rsp.ElemAttackSpecified)
				GameManager.gameManager.OtherPlayerData.ElemAttack = rsp.ElemAttack;
			if (rsp.ElemDefenceSpecified)
				GameManager.gameManager.OtherPlayerData.ElemDefence = rsp.ElemDefence;
			if (rsp.DamageIncPercentSpecified)
				GameManager.gameManager.OtherPlayerData.DamageIncPercent = rsp.DamageIncPercent;
			if (rsp.PMDamageDecPercentSpecified)
				GameManager.gameManager.OtherPlayerData.PMDamageDecPercent = rsp.PMDamageDecPercent;
			if (rsp.CritDamIncSpecified)
				GameManager.gameManager.OtherPlayerData.CritDamInc = rsp.CritDamInc;
			if (rsp.CritDamDecSpecified)
				GameManager.gameManager.OtherPlayerData.CritDamDec = rsp.CritDamDec;
			if (rsp.HuiXinHitRateSpecified)
				GameManager.gameManager.OtherPlayerData.HuiXinHitRate = rsp.HuiXinHitRate;
			if (rsp.HXDamageIncPercentSpecified)
				GameManager.gameManager.OtherPlayerData.HXDamageIncPercent = rsp.HXDamageIncPercent;
			if (rsp.MenPaiSpecified)
				GameManager.gameManager.OtherPlayerData.MenPai = rsp.MenPai;
			// The message field UserName is stored in OtherPlayerData.Name, so the names differ on
			// the two sides.
			if (rsp.UserNameSpecified)
				GameManager.gameManager.OtherPlayerData.Name = rsp.UserName;
			if (rsp.LevelSpecified)
				GameManager.gameManager.OtherPlayerData.Level = rsp.Level;
			if (rsp.HuaShenLevelSpecified)
				GameManager.gameManager.OtherPlayerData.HuaShenLevel = rsp.HuaShenLevel;
			if (rsp.ObjIdSpecified)
				GameManager.gameManager.OtherPlayerData.ObjId = rsp.ObjId;
			if (rsp.GuidSpecified)
				GameManager.gameManager.OtherPlayerData.Guid = rsp.Guid;
			if (rsp.TeamIdSpecified)
				GameManager.gameManager.OtherPlayerData.TeamId = rsp.TeamId;
			if (rsp.TeamMemberCountSpecified)
				GameManager.gameManager.OtherPlayerData.TeamMemberCount = rsp.TeamMemberCount;
			if (rsp.CurrentTitleSpecified)
				GameManager.gameManager.OtherPlayerData.CurrentTitle = rsp.CurrentTitle;
			if (rsp.AvatarColorChangeSpecified)
				GameManager.gameManager.OtherPlayerData.AvatarColorChange = rsp.AvatarColorChange;
			// Assigned with no Specified check, so AvatarColorInfos always takes the message's
			// value, whatever it holds.
			GameManager.gameManager.OtherPlayerData.AvatarColorInfos = rsp.AvatarColorInfo;
			if (rsp.GuildNameSpecified)
				GameManager.gameManager.OtherPlayerData.GuildName = rsp.GuildName;
			// The target property is spelled GuildPostition while the message field is
			// GuildPosition, so a search for one spelling will not find the other.
			if (rsp.GuildPositionSpecified)
				GameManager.gameManager.OtherPlayerData.GuildPostition = rsp.GuildPosition;
			if (rsp.ClothModelIdSpecified)
				GameManager.gameManager.OtherPlayerData.ClothModelId = rsp.ClothModelId;
			if (rsp.WeaponModelIdSpecified)
				GameManager.gameManager.OtherPlayerData.WeaponModelId = rsp.WeaponModelId;
			if (rsp.BigLevelSpecified)
				GameManager.gameManager.OtherPlayerData.BigLevel = rsp.BigLevel;
			if (rsp.SmallLevelSpecified)
				GameManager.gameManager.OtherPlayerData.SmallLevel = rsp.SmallLevel;
			if (rsp.ChangeJobLevelSpecified)
				GameManager.gameManager.OtherPlayerData.ChangeJobLevel = rsp.ChangeJobLevel;
			if (rsp.CombatPowerSpecified)
				GameManager.gameManager.OtherPlayerData.CombatPower = rsp.CombatPower;
            // A null or empty OtherEquipList skips FillOtherEquips entirely, so the equipment
            // stays as it was after CleanUp instead of being filled with nothing.
            if(rsp.OtherEquipList != null && rsp.OtherEquipList.Count > 0)
                GameManager.gameManager.OtherPlayerData.FillOtherEquips(rsp.OtherEquipList);
            // From here on, each guarded copy is written in braces, but the rule is the same as
            // above: only flagged fields are copied, under the same property name unless noted.
            if (rsp.PMAttackSpecified)
            {
                GameManager.gameManager.OtherPlayerData.PMAttack = rsp.PMAttack;
            }
            if (rsp.WingIdSpecified)
            {
                GameManager.gameManager.OtherPlayerData.WingId = rsp.WingId;
            }
            if (rsp.PenetrateSpecified)
            {
                GameManager.gameManager.OtherPlayerData.Penetrate = rsp.Penetrate;
            }
            if (rsp.TenacitySpecified)
            {
                GameManager.gameManager.OtherPlayerData.Tenacity = rsp.Tenacity;
            }
            if (rsp.DamageDecSpecified)
            {
                GameManager.gameManager.OtherPlayerData.DamageDec = rsp.DamageDec;
            }
            if (rsp.DamageIncSpecified)
            {
                GameManager.gameManager.OtherPlayerData.DamageInc = rsp.DamageInc;
            }
            if (rsp.ShanBiLvSpecified)
            {
                GameManager.gameManager.OtherPlayerData.ShanBiLv = rsp.ShanBiLv;
            }
            if (rsp.DamageIncPercent1Specified)
            {
                GameManager.gameManager.OtherPlayerData.DamageIncPercent1 = rsp.DamageIncPercent1;
            }
            if (rsp.DamageIncPercent2Specified)
            {
                GameManager.gameManager.OtherPlayerData.DamageIncPercent2 = rsp.DamageIncPercent2;
            }
            if (rsp.DamageIncPercent3Specified)
            {
                GameManager.gameManager.OtherPlayerData.DamageIncPercent3 = rsp.DamageIncPercent3;
            }
            if (rsp.DamageIncPercent4Specified)
            {
                GameManager.gameManager.OtherPlayerData.DamageIncPercent4 = rsp.DamageIncPercent4;
            }
            if (rsp.DamageIncPercent5Specified)
            {
                GameManager.gameManager.OtherPlayerData.DamageIncPercent5 = rsp.DamageIncPercent5;
            }
            if (rsp.DamageIncPercent6Specified)
            {
                GameManager.gameManager.OtherPlayerData.DamageIncPercent6 = rsp.DamageIncPercent6;
            }
            if (rsp.DamageIncPercent7Specified)
            {
                GameManager.gameManager.OtherPlayerData.DamageIncPercent7 = rsp.DamageIncPercent7;
            }
            if (rsp.DamageIncPercent8Specified)
            {
                GameManager.gameManager.OtherPlayerData.DamageIncPercent8 = rsp.DamageIncPercent8;
            }
            if (rsp.PMDamageDecPercent1Specified)
            {
                GameManager.gameManager.OtherPlayerData.PMDamageDecPercent1 = rsp.PMDamageDecPercent1;
            }
            if (rsp.PMDamageDecPercent2Specified)
            {
                GameManager.gameManager.OtherPlayerData.PMDamageDecPercent2 = rsp.PMDamageDecPercent2;
            }
            if (rsp.PMDamageDecPercent3Specified)
            {
                GameManager.gameManager.OtherPlayerData.PMDamageDecPercent3 = rsp.PMDamageDecPercent3;
            }
            if (rsp.PMDamageDecPercent4Specified)
            {
                GameManager.gameManager.OtherPlayerData.PMDamageDecPercent4 = rsp.PMDamageDecPercent4;
            }
            if (rsp.PMDamageDecPercent5Specified)
            {
                GameManager.gameManager.OtherPlayerData.PMDamageDecPercent5 = rsp.PMDamageDecPercent5;
            }
            if (rsp.PMDamageDecPercent6Specified)
            {
                GameManager.gameManager.OtherPlayerData.PMDamageDecPercent6 = rsp.PMDamageDecPercent6;
            }
            if (rsp.PMDamageDecPercent7Specified)
            {
                GameManager.gameManager.OtherPlayerData.PMDamageDecPercent7 = rsp.PMDamageDecPercent7;
            }
            if (rsp.BlockPercentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.BlockPercent = rsp.BlockPercent;
            }
            if (rsp.BlockIncPerentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.BlockIncPerent = rsp.BlockIncPerent;
            }
            if (rsp.BlockDecPercentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.BlockDecPercent = rsp.BlockDecPercent;
            }
            if (rsp.PenetrationPercentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.PenetrationPercent = rsp.PenetrationPercent;
            }
            // The message's ActivityAvatarId is stored in the property ActivityAvatarID, whose
            // name differs only in letter case.
            if (rsp.ActivityAvatarIdSpecified)
            {
                GameManager.gameManager.OtherPlayerData.ActivityAvatarID = rsp.ActivityAvatarId;
            }
            if (rsp.NormalBattleHealingSpecified)
            {
                GameManager.gameManager.OtherPlayerData.NormalBattleHealing = rsp.NormalBattleHealing;
            }
            if (rsp.SkillDamageDelPercentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.SkillDamageDelPercent = rsp.SkillDamageDelPercent;
            }
            if (rsp.DeCriticalSpecified)
            {
                GameManager.gameManager.OtherPlayerData.DeCritical = rsp.DeCritical;
            }
            if (rsp.SkillDamageIncPercentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.SkillDamageIncPercent = rsp.SkillDamageIncPercent;
            }
            if (rsp.AttackRecoverHpSpecified)
            {
                GameManager.gameManager.OtherPlayerData.AttackRecoverHp = rsp.AttackRecoverHp;
            }
            if (rsp.PartnerNameSpecified)
            {
                GameManager.gameManager.OtherPlayerData.PartnerName = rsp.PartnerName;
            }
            if (rsp.XuanMingAttackSpecified)
            {
                GameManager.gameManager.OtherPlayerData.XuanMingAttack = rsp.XuanMingAttack;
            }
            if (rsp.XuanMingDefenceSpecified)
            {
                GameManager.gameManager.OtherPlayerData.XuanMingDefence = rsp.XuanMingDefence;
            }
            if (rsp.ChunYangAttackSpecified)
            {
                GameManager.gameManager.OtherPlayerData.ChunYangAttack = rsp.ChunYangAttack;
            }
            if (rsp.ChunYangDefenceSpecified)
            {
                GameManager.gameManager.OtherPlayerData.ChunYangDefence = rsp.ChunYangDefence;
            }
            if (rsp.WuJiAttackSpecified)
            {
                GameManager.gameManager.OtherPlayerData.WuJiAttack = rsp.WuJiAttack;
            }
            if (rsp.WuJiDefenceSpecified)
            {
                GameManager.gameManager.OtherPlayerData.WuJiDefence = rsp.WuJiDefence;
            }
            if (rsp.HeadPeiShiIdSpecified)
            {
                GameManager.gameManager.OtherPlayerData.HeadPeiShiId = rsp.HeadPeiShiId;
            }
            if (rsp.XingHunSelectIdSpecified)
            {
                GameManager.gameManager.OtherPlayerData.XingHunSelectId = rsp.XingHunSelectId;
            }
            if (rsp.BasePMDefenceSpecified)
            {
                GameManager.gameManager.OtherPlayerData.BasePMDefence = rsp.BasePMDefence;
            }
            if (rsp.RealmSuppressPercentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.RealmSuppressPercent = rsp.RealmSuppressPercent;
            }
            if (rsp.RealmResistPercentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.RealmResistPercent = rsp.RealmResistPercent;
            }
            if (rsp.PVPDamageIncPercentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.PVPDamageIncPercent = rsp.PVPDamageIncPercent;
            }
            if (rsp.PVPDamageDecPercentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.PVPDamageDecPercent = rsp.PVPDamageDecPercent;
            }
            // The message's KneadFaceFinalData is stored in OtherPlayerData.KneadFaceData.
            if (rsp.KneadFaceFinalDataSpecified)
            {
                GameManager.gameManager.OtherPlayerData.KneadFaceData = rsp.KneadFaceFinalData;
            }
            if (rsp.XingHuoAttackSpecified)
            {
                GameManager.gameManager.OtherPlayerData.XingHuoAttack = rsp.XingHuoAttack;
            }
            if (rsp.XingHuoDefenseSpecified)
            {
                GameManager.gameManager.OtherPlayerData.XingHuoDefense = rsp.XingHuoDefense;
            }
            if (rsp.XingHuiAttackSpecified)
            {
                GameManager.gameManager.OtherPlayerData.XingHuiAttack = rsp.XingHuiAttack;
            }
            if (rsp.XingHuiDefenseSpecified)
            {
                GameManager.gameManager.OtherPlayerData.XingHuiDefense = rsp.XingHuiDefense;
            }
            if (rsp.XingHunAttackSpecified)
            {
                GameManager.gameManager.OtherPlayerData.XingHunAttack = rsp.XingHunAttack;
            }
            if (rsp.XingHunDefenseSpecified)
            {
                GameManager.gameManager.OtherPlayerData.XingHunDefense = rsp.XingHunDefense;
            }
            if (rsp.XingHuoIncPercentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.XingHuoIncPercent = rsp.XingHuoIncPercent;
            }
            if (rsp.XingHuiIncPercentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.XingHuiIncPercent = rsp.XingHuiIncPercent;
            }
            if (rsp.XingHunIncPercentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.XingHunIncPercent = rsp.XingHunIncPercent;
            }
            if (rsp.GoldAttackElectricSpecified)
            {
                GameManager.gameManager.OtherPlayerData.GoldAttackElectric = rsp.GoldAttackElectric;
            }
            if (rsp.GoldDefenceElectricSpecified)
            {
                GameManager.gameManager.OtherPlayerData.GoldDefenceElectric = rsp.GoldDefenceElectric;
            }
            if (rsp.GoldAttackForstSpecified)
            {
                GameManager.gameManager.OtherPlayerData.GoldAttackForst = rsp.GoldAttackForst;
            }
            if (rsp.GoldDefenceForstSpecified)
            {
                GameManager.gameManager.OtherPlayerData.GoldDefenceForst = rsp.GoldDefenceForst;
            }
            if (rsp.GoldAttackSnowSpecified)
            {
                GameManager.gameManager.OtherPlayerData.GoldAttackSnow = rsp.GoldAttackSnow;
            }
            if (rsp.GoldDefenceSnowSpecified)
            {
                GameManager.gameManager.OtherPlayerData.GoldDefenceSnow = rsp.GoldDefenceSnow;
            }
            if (rsp.GoldAttackIceSpecified)
            {
                GameManager.gameManager.OtherPlayerData.GoldAttackIce = rsp.GoldAttackIce;
            }
            if (rsp.GoldDefenceIceSpecified)
            {
                GameManager.gameManager.OtherPlayerData.GoldDefenceIce = rsp.GoldDefenceIce;
            }
            if (rsp.GoldAttackFireSpecified)
            {
                GameManager.gameManager.OtherPlayerData.GoldAttackFire = rsp.GoldAttackFire;
            }
            if (rsp.GoldDefenceFireSpecified)
            {
                GameManager.gameManager.OtherPlayerData.GoldDefenceFire = rsp.GoldDefenceFire;
            }
            if (rsp.GoldAttackThunderSpecified)
            {
                GameManager.gameManager.OtherPlayerData.GoldAttackThunder = rsp.GoldAttackThunder;
            }
            if (rsp.GoldDefenceThunderSpecified)
            {
                GameManager.gameManager.OtherPlayerData.GoldDefenceThunder = rsp.GoldDefenceThunder;
            }
            if (rsp.HuiXinHitDecRateSpecified)
            {
                GameManager.gameManager.OtherPlayerData.HuiXinHitDecRate = rsp.HuiXinHitDecRate;
            }
            if (rsp.HuiXinDamageDecPercentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.HuiXinDamageDecPercent = rsp.HuiXinDamageDecPercent;
            }
            if (rsp.ShenYuHitPercentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.ShenYuHitPercent = rsp.ShenYuHitPercent;
            }
            if (rsp.ShenYuMissPercentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.ShenYuMissPercent = rsp.ShenYuMissPercent;
            }
            if (rsp.ShenYuPercentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.ShenYuPercent = rsp.ShenYuPercent;
            }
            if (rsp.ShenYuIncPercentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.ShenYuIncPercent = rsp.ShenYuIncPercent;
            }
            if (rsp.ShenJiPercentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.ShenJiPercent = rsp.ShenJiPercent;
            }
            if (rsp.ShenJiDelPercentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.ShenJiDelPercent = rsp.ShenJiDelPercent;
            }
            if (rsp.ShenJiDamIncPercentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.ShenJiDamIncPercent = rsp.ShenJiDamIncPercent;
            }
            if (rsp.ShenJiDamDelPercentSpecified)
            {
                GameManager.gameManager.OtherPlayerData.ShenJiDamDelPercent = rsp.ShenJiDamDelPercent;
			}
			// HairId is copied with no Specified check, like AvatarColorInfos above. It therefore
			// always takes the message's value, even when the sender did not set it.
			GameManager.gameManager.OtherPlayerData.HairId = rsp.HairId;

            // A matching Guid means the details describe the main player, who gets the ladder
            // attribute panel; any other Guid opens the general PlayerAttributePanel. If the Guid
            // flag was unset, the comparison uses whatever Guid CleanUp left.
            if (GameManager.gameManager.OtherPlayerData.Guid == ObjManager.GetInstance().MainPlayer.GUID)
            {
                // Registers LadderPlayerAttributePanel in UIManager's cache with argument 0 before
                // ShowUI opens it; only this branch does so.
                UIManager.AddCacheUIInfoToUI(UIInfo.LadderPlayerAttributePanel, 0);
                // The tab-select event is fired inside the ShowUI callback, so it follows the
                // panel's show step instead of running right after this call. Both callback
                // arguments are ignored.
                UIManager.ShowUI(UIInfo.LadderPlayerAttributePanel, (bSync, vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 0);
                });
            }
            else
            {
                // Opened with no callback and no cache entry, unlike the ladder panel above.
                UIManager.ShowUI(UIInfo.PlayerAttributePanel);
            }
        }
    }

    public class GC_LadderSelectTarget_Handler
    {
        /// <summary>
        /// Points the main player's SelectTarget at the scene character whose ObjId the message
        /// names.
        /// </summary>
        public static void Execute(object msg)
        {
            GC_LadderSelectTarget rsp = msg as GC_LadderSelectTarget;
            if (rsp == null)
                return;

            Obj_Character obj = ObjManager.Instance.FindObjCharacterInScene(rsp.ObjId);
            // If no character with that ObjId is in the scene, the handler returns and the main
            // player's current target stays unchanged.
            if (obj == null)
                return;
            ObjManager.Instance.MainPlayer.SelectTarget = obj;
        }
    }

    /**
	 * 回复终身殿排行榜数据
	 */
    public class GC_GetZhongShenDianRankData_RetHandler
    {
        /// <summary>
        /// Loads the ZhongShenDian rank list and enter count into PlayerDataPool, then fires a
        /// refresh event with no payload, so listeners must read the data from ZhongShenDianData.
        /// </summary>
        public static void Execute(object msg)
        {
            GC_GetZhongShenDianRankData_Ret rsp = msg as GC_GetZhongShenDianRankData_Ret;
            if (rsp == null)
                return;

            // Init receives both values in one call, so the rank list and the enter count are
            // replaced together, before the event below.
            GameManager.gameManager.PlayerDataPool.ZhongShenDianData.Init(rsp.RankList, rsp.EnterCount);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateZhongShenDianPanel);
        }
    }

    /**
	 * 回复逍遥排行数据
	 */
    public class GC_RetXinRuiRankData_RetHandler
    {
        /// <summary>
        /// Forwards the XinRui season id and rank data to listeners as two events and keeps no copy
        /// on the client.
        /// </summary>
        public static void Execute(object msg)
        {
            GC_RetXinRuiRankData rsp = msg as GC_RetXinRuiRankData;
            if (rsp == null)
                return;

            // The season event is fired before the rank data event, the same order the ladder rank
            // handler uses.
            CEventManager.Instance.FireEvent(EEventType.Event_InitXinRuiSeasonPanel, rsp.SeasonId);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateXinRuiRank, rsp.XinRuiData);
        }
    }

}
