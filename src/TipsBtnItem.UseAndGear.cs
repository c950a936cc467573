using Games.LogicObj;
using Shark;
using UnityEngine;

/// <summary>
/// The tip buttons' handlers for item use, skills, star souls and the jumps to other windows, and
/// for the ShenShou, battle armour (ZhanJia) and war pet equipment tips.
/// </summary>
public partial class TipsBtnItem
{
    #region 物品使用
    /// <summary>
    /// Uses the selected item once.
    /// </summary>
    private void UsedBtnOnClick(GameObject go)
    {
        ClosePopUI();
        Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
        if (mainPlayer == null || m_SelectItem == null)
        {
            return;
        }
        mainPlayer.UseItem(m_SelectItem);
    }

    /// <summary>
    /// Opens the skill window on the ShenTong tab. The cached value is tab*1000 plus the skill
    /// index (0 the ShenTong itself, 4..1 its skills) times ten plus the kind of raise (0 level,
    /// 2 star, 3 variety) that InitItemBtnList stored.
    /// </summary>
    private void SkillUsedBtnOnClick(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.SkillRoot, 1000 + m_SkillIndex * 10 + m_ShenTongIndex);
        UIManager.ShowUI(UIInfo.SkillRoot);
    }

    /// <summary>
    /// Opens the talent (TianFu) tab of the skill window.
    /// </summary>
    private void TianFuBtnClick(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.SkillRoot, 5 * 1000);
        UIManager.ShowUI(UIInfo.SkillRoot);
    }

    /// <summary>
    /// A speaker item opens the shout window.
    /// </summary>
    private void ShoutBtnOnClick(GameObject go)
    {
        ClosePopUI();
        UIManager.ShowUI(UIInfo.ShoutMessageUI);
    }

    /// <summary>
    /// Opens the star soul window on the slot the item's button names (UseParamList[1]).
    /// </summary>
    private void StarSoulBtnOnClick(GameObject go)
    {
        ClosePopUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.StarSoulRoot, m_CommonData.UseParamList[1]);
        UIManager.ShowUI(UIInfo.StarSoulRoot);
    }

    private void WorldBossBtnClick(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        UIManager.ShowUI(UIInfo.WorldBossUI);
    }

    private void ShowChangeMenPaiUI(GameObject go)
    {
        ClosePopUI();
        UIManager.ShowUI(UIInfo.ChangeMenPaiUI);
    }

    private void ShowChangeNameUI(GameObject go)
    {
        ClosePopUI();
        UIManager.ShowUI(UIInfo.TipChangeName);
    }

    /// <summary>
    /// Opens the artifact window on the artifact the item's button names (UseParamList[0]).
    /// </summary>
    private void ShowArtifactLevelUpUI(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        UIManager.ShowUI(UIInfo.ArtifactUI, ArtifactUILogic.OnOpenUI, m_CommonData.UseParamList[0]);
    }

    /// <summary>
    /// Opens the ShenShou window with its add-slot panel: cached 11 opens the ShenShou tab (11 / 10)
    /// and the unit panel reopens the add-slot panel (11 % 10 == 1).
    /// </summary>
    private void ShowShenShouAddSelectCountPanel(GameObject go)
    {
        ClosePopUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.ShenShouUI, 11);
        UIManager.ShowUI(UIInfo.ShenShouUI);
    }

    /// <summary>
    /// Switches the tattoo panel to the tab passed to ShowUI once it is open.
    /// </summary>
    private void SelectTattooTag(bool bSuccess, object[] param)
    {
        if (!bSuccess || param == null || param.Length == 0)
        {
            return;
        }
        CEventManager.Instance.FireEvent<int>(EEventType.Event_SetTattooPanelActiveTab, (int)param[0]);
    }
    #endregion

    #region 神兽装备
    private void ShenShouEnEquipedBtnOnClick(GameObject go)
    {
        ClosePopUI();
        if (m_SelectShenShouItem == null)
        {
            return;
        }
        CG_EquipShenShouItem_Ask ask = new CG_EquipShenShouItem_Ask();
        ask.Id = m_nShenShouUnitId;
        ask.Guid = m_SelectShenShouItem.Guid;
        ask.IsUnEquip = false;
        NetworkSystem.Instance.SendMessage(ask);
    }

    private void ShenShouUnEquipedBtnOnClick(GameObject go)
    {
        ClosePopUI();
        if (m_SelectShenShouItem == null)
        {
            return;
        }
        CG_EquipShenShouItem_Ask ask = new CG_EquipShenShouItem_Ask();
        ask.Id = m_nShenShouUnitId;
        ask.Guid = m_SelectShenShouItem.Guid;
        ask.IsUnEquip = true;
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// Opens the ShenShou window on its strengthen tab (cached 20: 20 / 10 is the Strengthen tab).
    /// </summary>
    private void ShenShouQHBtnOnClick(GameObject go)
    {
        ClosePopUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.ShenShouUI, (int)ShenShouUIRoot.ShenShouTabType.Strengthen * 10);
        UIManager.ShowUI(UIInfo.ShenShouUI);
    }

    private void ShenShouSellBtnOnClick(GameObject go)
    {
        ClosePopUI();
        if (m_SelectShenShouItem == null)
        {
            return;
        }
        CG_SellShenShouItem ask = new CG_SellShenShouItem();
        ask.ItemGuid = m_SelectShenShouItem.Guid;
        NetworkSystem.Instance.SendMessage(ask);
    }

    private void ShenShouAbandonBtnOnClick(GameObject go)
    {
        ClosePopUI();
        if (m_SelectShenShouItem == null)
        {
            return;
        }
        CG_AbandonShenShouItem ask = new CG_AbandonShenShouItem();
        ask.ItemGuid = m_SelectShenShouItem.Guid;
        NetworkSystem.Instance.SendMessage(ask);
    }
    #endregion

    #region 黄金战甲
    /// <summary>
    /// The season the selected armour belongs to, or -1 when it is not known.
    /// </summary>
    private int GetSelectZhanJiaSeasonId()
    {
        if (m_SelectZhanJiaItem == null)
        {
            return -1;
        }
        SMDSeasonData seasonData = ZhanJiaData.GetSMDSeasonDataByGuid(m_SelectZhanJiaItem.Guid);
        return seasonData != null ? seasonData.SeasonId : -1;
    }

    /// <summary>
    /// Wears the selected armour in its season: the current season's set, or an earlier season's
    /// set when it is added to the history.
    /// </summary>
    private void WearSelectZhanJia()
    {
        ClosePopUI();
        if (m_SelectZhanJiaItem == null)
        {
            return;
        }
        CG_WearShenWangEquip ask = new CG_WearShenWangEquip();
        ask.Guid = m_SelectZhanJiaItem.Guid;
        ask.SeasonId = GetSelectZhanJiaSeasonId();
        NetworkSystem.Instance.SendMessage(ask);
    }

    private void FallOffSelectZhanJia()
    {
        ClosePopUI();
        if (m_SelectZhanJiaItem == null)
        {
            return;
        }
        CG_FallOffShenWangEquip ask = new CG_FallOffShenWangEquip();
        ask.Guid = m_SelectZhanJiaItem.Guid;
        ask.SeasonId = GetSelectZhanJiaSeasonId();
        NetworkSystem.Instance.SendMessage(ask);
    }

    private void ZhanJiaEquipedBtnOnClick(GameObject go)
    {
        WearSelectZhanJia();
    }

    private void ZhanJiaUnEquipedBtnOnClick(GameObject go)
    {
        FallOffSelectZhanJia();
    }

    private void ZhanJiaAddHistoryBtnOnClick(GameObject go)
    {
        WearSelectZhanJia();
    }

    private void ZhanJiaRemoveHistoryBtnOnClick(GameObject go)
    {
        FallOffSelectZhanJia();
    }

    /// <summary>
    /// Opens the train panel of the armour window on the selected armour's part.
    /// </summary>
    private void ZhanJiaTrainBtnOnClick(GameObject go)
    {
        ClosePopUI();
        int component = m_SelectZhanJiaItem != null ? m_SelectZhanJiaItem.Component : -1;
        CEventManager.Instance.FireEvent<int>(EEventType.Event_ShowZhanJiaTrainPanel, component);
    }

    /// <summary>
    /// Opens the history panel of the armour window on the selected armour's season (the panel
    /// takes the season id less one, as its own button passes it).
    /// </summary>
    private void ZhanJiaHistroyBtnOnClick(GameObject go)
    {
        ClosePopUI();
        int seasonId = GetSelectZhanJiaSeasonId();
        if (seasonId < 0)
        {
            seasonId = ZhanJiaData.CurrSeasonId;
        }
        CEventManager.Instance.FireEvent<int>(EEventType.Event_ShowZhanJiaHistroyPanel, seasonId - 1);
    }

    private void ZhanJiaSellBtnOnClick(GameObject go)
    {
        ClosePopUI();
        UIManager.ShowUI(UIInfo.ZhanJiaSellUI);
    }

    private void ZhanJiaDecomposeBtnOnClick(GameObject go)
    {
        ClosePopUI();
        UIManager.ShowUI(UIInfo.ZhanJiaDecomposeUI);
    }
    #endregion

    #region 战宠装备
    /// <summary>
    /// The war pet that wears the selected equipment, or the selected war pet when none does.
    /// </summary>
    private long GetWarPetGuidOfSelectEquip()
    {
        WarPetData warPetData = GameManager.gameManager.PlayerDataPool.WarPetData;
        for (int i = 0; i < warPetData.WarPetList.Count; i++)
        {
            if (warPetData.WarPetList[i].EquipedList.Contains(m_SelectWarPetEquipItem))
            {
                return warPetData.WarPetList[i].Guid;
            }
        }
        return warPetData.SelectId;
    }

    private void WarPetEquipedBtnOnClick(GameObject go)
    {
        ClosePopUI();
        if (m_SelectWarPetEquipItem == null)
        {
            return;
        }
        CG_WearWarPetEquip ask = new CG_WearWarPetEquip();
        ask.WarPetGuid = GameManager.gameManager.PlayerDataPool.WarPetData.SelectId;
        ask.EquipGuid = m_SelectWarPetEquipItem.Guid;
        NetworkSystem.Instance.SendMessage(ask);
    }

    private void WarPetUnEquipedBtnOnClick(GameObject go)
    {
        ClosePopUI();
        if (m_SelectWarPetEquipItem == null)
        {
            return;
        }
        CG_FallOffWarPetEquip ask = new CG_FallOffWarPetEquip();
        ask.WarPetGuid = GetWarPetGuidOfSelectEquip();
        ask.EquipGuid = m_SelectWarPetEquipItem.Guid;
        NetworkSystem.Instance.SendMessage(ask);
    }

    private void WarPetEquipedStrengthenBtnOnClick(GameObject go)
    {
        ClosePopUI();
        UIManager.ShowUI(UIInfo.CombatPetEquipStrengthenPanel);
    }

    /// <summary>
    /// Opens the strengthen panel and turns it to its star-upgrade page.
    /// </summary>
    private void WarPetEquipedStarUpgradeBtnOnClick(GameObject go)
    {
        ClosePopUI();
        UIManager.ShowUI(UIInfo.CombatPetEquipStrengthenPanel, (bSuccess, param) =>
        {
            if (bSuccess)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_OpenComatPetStarUpgradePanel);
            }
        });
    }
    #endregion
}
