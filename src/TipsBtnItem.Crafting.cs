/*
 * Handles the buttons on an item tip, which route the selected item to gifts, forging, treasure
 * hunts, gems, runes, pets and guild features. Most handlers first pass a gate: CheckFunctionOpen,
 * a function-open bit, a level, a server time window or an other-world check. They then close the
 * tip, with ClosePopUI or UIManager.CloseAllTipUI, and either send a request to the server or open
 * a panel. The panel receives the item by a completion callback, an event, or a field written into
 * GameManager.gameManager.PlayerDataPool. The selected item comes from the shared m_SelectItem and
 * m_CommonData. Where AddCacheUIInfoToUI is used, it is called before ShowUI for the same panel.
 */
using Games.Item;
using Games.LogicObj;
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;


public partial class TipsBtnItem : ComponentBase
{
    /// <summary>
    /// 礼包
    /// </summary>
    /// <param name="vObj"></param>
    private void GiftsOnClick(GameObject vObj)
    {
        // The sound plays before the config lookup, so a click on an item with no treasure-bag row
        // still plays the sound and then does nothing else.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        // The Tab_BagTreasure row is keyed by the item id, and its BagType picks one of the flows
        // in the switch below.
        Tab_BagTreasure bagCfg = DataInstance<Tab_BagTreasure>.Instance.GetDataById(m_SelectItem.ItemId);
        if (bagCfg == null)
        {
            return;
        }

        // The level gate runs before the tips are closed, so a failed check leaves the tip open.
        // For example, MinLevelRequire 50 at player level 49 shows tip 11618 and returns.
        if (m_SelectItem.GetCommonItemTab.MinLevelRequire > GameManager.gameManager.PlayerDataPool.AttrData.Level)
        {
            MessageTipManager.ShowTips(11618);
            return;
        }

        // This point is reached only after both checks pass. A BagType with no matching case below
        // still closes the tips and then does nothing.
        UIManager.CloseAllTipUI();

        switch (bagCfg.BagType)
        {
            // These three gift types need no local panel: a request carrying only the item id goes
            // to the server, and the result comes from the server's reply.
            case (int)EGiftType.RandomOne:
            case (int)EGiftType.SpecifyRebate:
            case (int)EGiftType.RandomList:
                CG_BagTreasure_Ask ask = new CG_BagTreasure_Ask();
                ask.ItemId = m_SelectItem.ItemId;
                NetworkSystem.Instance.SendMessage(ask);
                break;
            case (int)EGiftType.SpecifyOne:
                // SpecifyOne and Custom each open their own panel, and the callback passes the
                // item id to it by an event rather than through ShowUI parameters.
                UIManager.ShowUI((int)EUIType.SelectGiftPanel, InitSelectGiftPanel);
                break;

            case (int)EGiftType.Custom:
                UIManager.ShowUI((int)EUIType.BuyGiftPanel, InitBuyGiftPanel);
                break;
        }
    }

    /// <summary>
    /// bSuccess and param are ignored. m_SelectItem is read when the callback runs, not when the
    /// button was clicked.
    /// </summary>
    private void InitBuyGiftPanel(bool bSuccess, params object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_InitBuyGiftPanel, m_SelectItem.ItemId);
    }

    private void InitSelectGiftPanel(bool bSuccess, params object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_InitSelectGiftPanel, m_SelectItem.ItemId);
    }

    /// <summary>
    /// 神兵
    /// </summary>
    /// <param name="vObj"></param>
    private void ShenBingBtnOnClick(GameObject vObj)
    {
        // If the check fails, the method returns with the tip still open and no panel shown.
        if (!CheckFunctionOpen())
        {
            return;
        }

        // m_CommonData.UseParamList must hold at least two entries. Entry 0 is stored and also
        // passed as the ArtifactUI open parameter, and entry 1 is stored as the quality. Both are
        // written before ShowUI is called.
        GameManager.gameManager.PlayerDataPool.CurGodEngineryId = m_CommonData.UseParamList[0];
        GameManager.gameManager.PlayerDataPool.CurGodEngineryItemQuality = m_CommonData.UseParamList[1];
        UIManager.ShowUI((int)EUIType.ArtifactUI, ArtifactUILogic.OnOpenUI, m_CommonData.UseParamList[0]);

        ClosePopUI();
    }

    /// <summary>
    /// 强化
    /// </summary>
    /// <param name="vObj"></param>
    private void QiangHuaBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen((int)EFunctionOpenType.StrengthenSystem))
        {
            return;
        }
        // The equip slot is found from the item's GUID. The strengthen and refine handlers write
        // it to the same PlayerDataPool field, and differ only in which TattooPanel tab they
        // request.
        int index = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(m_SelectItem.ItemGuid);
        GameManager.gameManager.PlayerDataPool.CurXiLianStrengthenEquip = index;

        // Tab 0 is cached for TattooPanel and also passed as the ShowUI parameter, with
        // SelectTattooTag as the completion callback.
        UIManager.AddCacheUIInfoToUI((int)EUIType.TattooPanel, 0);
        UIManager.ShowUI( (int) EUIType.TattooPanel, SelectTattooTag, 0);
        ClosePopUI();
    }

    /// <summary>
    /// 洗练
    /// </summary>
    /// <param name="vObj"></param>
    private void XiLianBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen((int)EFunctionOpenType.DrawSystem))
        {
            return;
        }
        int index = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(m_SelectItem.ItemGuid);
        GameManager.gameManager.PlayerDataPool.CurXiLianStrengthenEquip = index;

        // This is the same sequence as strengthening, but the Tianmo tab is cached and passed
        // instead of 0.
        UIManager.AddCacheUIInfoToUI((int)EUIType.TattooPanel, (int)ETatooPanelTag.Tianmo);
        UIManager.ShowUI((int)EUIType.TattooPanel, SelectTattooTag, (int)ETatooPanelTag.Tianmo);
        ClosePopUI();
    }

    private void ItemXiLianBtnOnClick(GameObject vObj)
    {
        // Unlike XiLianBtnOnClick, this handler does not write CurXiLianStrengthenEquip, so that
        // field keeps whatever slot index was stored before.
        if (!CheckFunctionOpen())
        {
            return;
        }

        UIManager.AddCacheUIInfoToUI((int)EUIType.TattooPanel, (int)ETatooPanelTag.Tianmo);
        UIManager.ShowUI((int)EUIType.TattooPanel, SelectTattooTag, (int)ETatooPanelTag.Tianmo);
        ClosePopUI();
    }
    /// <summary>
    /// 寻宝
    /// </summary>
    /// <param name="vObj"></param>
    private void XunBaoBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        // The treasure-hunt UI opens with no page chosen.
        UIManager.ShowUI((int)EUIType.XunBaoUI);
        ClosePopUI();
    }

    private void RuneXunbaoBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        // The rune hunt opens only when the stored mission data reaches at least
        // MissionGroup_RuneFirst. Otherwise tip 1662125 is shown.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_RuneFirst) >= EMissionGroupIndex.MissionGroup_RuneFirst)
        {
            UIManager.ShowUI((int)EUIType.XunBaoUI, (bSync, vParam) =>
            {
                // The page is cached first and the SwitchPanel event is fired second, so the
                // cached page is already set when the event is fired.
                UIManager.AddCacheUIInfo((int)ENewXunBaoTagType.New_RuneXunBaoPanel);
                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
            });
        }
        else
        {
            MessageTipManager.ShowTips(1662125);
        }

        // The tips are closed on both branches, including when the mission check failed and only
        // the message tip was shown.
        UIManager.CloseAllTipUI();

    }

    /// <summary>
    /// 神装寻宝
    /// </summary>
    /// <param name="vObj"></param>
    private void EquipXunBaoBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        // This is the pattern shared by the treasure-hunt handlers below: gate, open XunBaoUI,
        // cache a page in the callback, fire SwitchPanel, close the popup. Only the
        // ENewXunBaoTagType value differs between them.
        UIManager.ShowUI((int)EUIType.XunBaoUI, (bSync, vParam) =>
        {
            UIManager.AddCacheUIInfo((int)ENewXunBaoTagType.New_EquipXunBaoPanel);
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
        });
        ClosePopUI();
    }
    /// <summary>
    /// 神谱寻宝
    /// </summary>
    /// <param name="vObj"></param>
    private void ShenpuXunBaoBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        UIManager.ShowUI((int)EUIType.XunBaoUI, (bSync, vParam) =>
        {
            // Same sequence as the equip hunt, selecting the HunPu page.
            UIManager.AddCacheUIInfo((int)ENewXunBaoTagType.New_HunPuXunBaoPanel);
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
        });
        ClosePopUI();
    }

    
    /// <summary>
    /// 炒饭寻宝
    /// </summary>
    /// <param name="vObj"></param>
    private void ChaoFanXunBaoBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        UIManager.ShowUI((int)EUIType.XunBaoUI, (bSync, vParam) =>
        {
            // Same sequence, selecting the ChaoFan page.
            UIManager.AddCacheUIInfo((int)ENewXunBaoTagType.New_ChaoFanXunBaoPanel);
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
        });
        ClosePopUI();
    }

    /// <summary>
    /// 化神寻宝
    /// </summary>
    /// <param name="vObj"></param>
    private void HuaShenXunBaoBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        UIManager.ShowUI((int)EUIType.XunBaoUI, (bSync, vParam) =>
        {
            // Same sequence, selecting the HuaShen page.
            UIManager.AddCacheUIInfo((int)ENewXunBaoTagType.New_HuaShenXunBaoPanel);
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
        });
        ClosePopUI();
    }

    /// <summary>
    /// 灵宝寻宝
    /// </summary>
    /// <param name="vObj"></param>
    private void LingBaoXunBaoBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        UIManager.ShowUI((int)EUIType.XunBaoUI, (bSync, vParam) =>
        {
            // Same sequence, selecting the LingBao page.
            UIManager.AddCacheUIInfo((int)ENewXunBaoTagType.New_LingBaoXunBaoPanel);
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
        });
        ClosePopUI();
    }

    /// <summary>
    /// 战魂寻宝
    /// </summary>
    /// <param name="vObj"></param>
    private void ZhanHunXunBaoBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        UIManager.ShowUI((int)EUIType.XunBaoUI, (bSync, vParam) =>
        {
            // Same sequence, selecting the ZhanHun page.
            UIManager.AddCacheUIInfo((int)ENewXunBaoTagType.New_ZhanHunXunBaoPanel);
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
        });
        ClosePopUI();
    }

    /// <summary>
    /// 进入心愿星
    /// </summary>
    /// <param name="vObj"></param>
    private void WishStarBtnOnClick(GameObject vObj)
    {
        // The config and the current time are read before the other-world check. In the other
        // world the method returns silently, with no tip shown and the tip UI left open.
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        DateTime dt = ServerTimeHelper.GetCurDateTime();
        if (Utils.IsInOtherWorld())
        {
            return;
        }

        // The window is half-open: the start is inclusive and the end exclusive. A click at
        // exactly StarWishEndTime falls through to tip 30005014.
        if (dt >= cfg.StarWishStartTime && dt < cfg.StarWishEndTime)
        {
            // The map opens, the tips close, and the early return skips the out-of-window tip.
            UIManager.ShowUI((int)EUIType.WishMapPanel);
            UIManager.CloseAllTipUI();
            return;
        }

        MessageTipManager.ShowTips(30005014);
    }

    private void VipProbationOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        // The VIP probation panel opens before the tips are closed.
        UIManager.ShowUI((int)EUIType.VipProbationPanel);
        UIManager.CloseAllTipUI();
    }

    private void ShowRuneLevelUpPanel(GameObject vObj)
    {
        // There is no function check here. A listener to the event is expected to show the
        // level-up panel, and the tips are closed after the event is fired.
        CEventManager.Instance.FireEvent(EEventType.Event_RuneShowLevelUpPanenl);
        UIManager.CloseAllTipUI();
    }

    private void DemountRune(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // The demount event carries no item data.
        CEventManager.Instance.FireEvent(EEventType.Event_RuneDemount);
        UIManager.CloseAllTipUI();
    }

    private void DemountSpecialRune(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // The tips are closed before validation, so a null item or a missing Tab_RuneAttr row ends
        // silently with the tip already gone.
        UIManager.CloseAllTipUI();

        if (m_SelectItem == null)
        {
            return;
        }

        Tab_RuneAttr runeCfg = DataInstance<Tab_RuneAttr>.Instance.GetDataById(m_SelectItem.ItemId);
        if (runeCfg == null)
        {
            return;
        }

        // The request carries only the rune type from the config, not the item GUID or id.
        CG_DemountSpecialRune_Ask ask = new CG_DemountSpecialRune_Ask();
        ask.Type = runeCfg.RuneType;
        NetworkSystem.Instance.SendMessage(ask);
    }

    private void ShowRuneJieUpPanel(GameObject vObj)
    {
        // Like the level-up handler, this only fires an event and then closes the tips.
        CEventManager.Instance.FireEvent(EEventType.Event_RuneShowJieUpPanel);
        UIManager.CloseAllTipUI();
    }

    private void ShowRuneEquip(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // This event carries the item GUID, unlike the demount event above.
        CEventManager.Instance.FireEvent(EEventType.Event_RuneEquipOnDecompose,m_SelectItem.ItemGuid);
        UIManager.CloseAllTipUI();
    }


    /// <summary>
    /// 勋章
    /// </summary>
    /// <param name="vObj"></param>
    private void XunZhangBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        // The callback is empty, so the medal panel opens with no item information passed to it.
        UIManager.ShowUI((int)EUIType.XunZhangPanel,(bSyncc, vParams) =>
        {
        });
        ClosePopUI();
    }

    private void XingHunLevelUpBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        // The badge panel also gets an empty callback.
        UIManager.ShowUI((int)EUIType.BadgePanel, (bSyncc, vParams) =>
         {
         });
        ClosePopUI();
    }

    /// <summary>
    /// 花朵使用
    /// </summary>
    /// <param name="vObj"></param>
    private void FlowerBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        // The tip and the bag are both closed before the flower UI is shown.
        ClosePopUI();

        UIManager.CloseUI((int)EUIType.BagUI, true);

        UIManager.ShowUI((int)EUIType.FlowerMain, (bSync, vParam) =>
        {
            // The panel object is fetched, CheckAndAddComp returns its FlowerMainUI component, and
            // OnFlowerUI receives the item id as its third argument.
            GameObject uiObj = UIManager.GetUIByUIInfo((int)EUIType.FlowerMain);
            FlowerMainUI flowerMain = CheckAndAddComp<FlowerMainUI>(uiObj);
            flowerMain.OnFlowerUI(null, 0, m_SelectItem.ItemId);

        });
    }

    /// <summary>
    /// 祝福值使用
    /// </summary>
    /// <param name="vObj"></param>
    private void BlessingBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        // The blessing panel gets an empty callback, so no item data is passed.
        UIManager.ShowUI((int)EUIType.BlessingPanel, (bSync, vParam) =>
        {
        });
    }

    /// <summary>
    /// 佩饰合成
    /// </summary>
    /// <param name="vObj"></param>
    private void PeiShiUsedBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();

        // This is a linear scan of the compound table that keeps the first row whose LimitValue
        // equals the item id.
        Tab_PeiShiCompoundBase peiShiComBase = null;
        List<Tab_PeiShiCompoundBase> tempPeiShiList = DataInstance<Tab_PeiShiCompoundBase>.Instance.ListData;
        for(int j = 0; j < tempPeiShiList.Count; j++)
        {
            if(tempPeiShiList[j].LimitValue == m_SelectItem.ItemId)
            {
                peiShiComBase = tempPeiShiList[j];
                break;
            }
        }

        // Integer division by 100 takes the category from the row's Type. For example, Type 305
        // gives 3, which is cast to EPeiShiType.
        EPeiShiType peiShiType = (EPeiShiType)(peiShiComBase.Type / 100);

        UIManager.ShowUI((int)EUIType.PeiShiComposePanel, (bSync, vParam) =>
        {
            // The panel learns which category to show from this event, fired once the panel has
            // opened.
            CEventManager.Instance.FireEvent<EPeiShiType>(EEventType.Event_InitPeiShiPanel, peiShiType);
        });
    }
    /// <summary>
    /// 气泡分解
    /// </summary>
    /// <param name="vObj"></param>
    private void QiPaoFenJieBtnOnClick(GameObject vObj)
    {
        // This handler tests the function bit directly instead of calling CheckFunctionOpen. When
        // the bit is off, it shows the LockedTipsID of the Tab_FunctionBase row, if that row
        // exists.
        bool bOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.BubbleResolveSystem);
        if (!bOpen)
        {
            Tab_FunctionBase functionTab = DataInstance<Tab_FunctionBase>.Instance.GetDataById((int)EFunctionOpenType.BubbleResolveSystem);
            if (functionTab != null)
            {
                MessageTipManager.ShowTips(functionTab.LockedTipsID);
            }
        }
        else
        {
            Singleton<FittingManager>.Instance.ShowFittingDecomposePanel();
        }
        // The popup is closed on both branches, whether the system is locked or the decompose
        // panel was shown.
        ClosePopUI();
    }

    /// <summary>
    /// 头像框
    /// </summary>
    /// <param name="vObj"></param>
    private void TouXiangKuangBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        // In the callback the item id becomes InlayData.CurrentItemId, and the HeadFrame page is
        // cached for the compose panel.
        UIManager.ShowUI((int)EUIType.ComposePanel, (bSync, vParam) =>
        {
            GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = m_SelectItem.ItemId;
            UIManager.AddCacheUIInfo((int)EPageType.HeadFrame);
        });
    }

    /// <summary>
    /// 对话泡
    /// </summary>
    /// <param name="vObj"></param>
    private void DuiHuaPaoBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        // The code path is identical to the avatar-frame handler, including the cached
        // EPageType.HeadFrame page.
        UIManager.ShowUI((int)EUIType.ComposePanel, (bSync, vParam) =>
        {
            GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = m_SelectItem.ItemId;
            UIManager.AddCacheUIInfo((int)EPageType.HeadFrame);
        });
    }

    /// <summary>
    /// 金宠装备合成
    /// </summary>
    private void GoldPetEquipHeChengBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();

        // The MonsterEquipment view is cached before the panel opens. The callback then fires an
        // event with the view and the single-compound function type to select the second-level
        // tab.
        UIManager.AddCacheUIInfoToUI((int)EUIType.ComposePanel, (int)ECompoundPanelViewType.MonsterEquipment);
        UIManager.ShowUI((int)EUIType.ComposePanel, (bSync, vParam) =>
        {
            CEventManager.Instance.FireEvent<int , int>(EEventType.Event_SelectSecondCompoundType,(int)ECompoundPanelViewType.MonsterEquipment,
                (int)ECompoundFuncType.MonsterEquipment_SingleCompound);
        });
    }

    /// <summary>
    /// 装备拆分
    /// </summary>
    /// <param name="vObj"></param>
    private void EquipSplitBtnOnClick(GameObject vObj)
    {
        // There is no function check here. The item is stored on the bag's UIBagCtrl so it is
        // available after the second-level password exchange. If the bag is not open, nothing is
        // stored, but the request is still sent.
        ClosePopUI();

        GameObject bagUI = UIManager.GetUIByUIInfo((int)EUIType.BagUI);
        if(bagUI != null)
        {
            CheckAndAddComp<UIBagCtrl>(bagUI).m_curSelectCitemForLevel2PwdUnLock = m_SelectItem;
        }

        CG_Level2PwdShow level2Pwd = new CG_Level2PwdShow();
        // The password request is tagged as a resolve operation.
        level2Pwd.type = (int)EPwdType.EPwdType_ForResolve;
        NetworkSystem.Instance.SendMessage(level2Pwd);
    }

    /// <summary>
    /// 装备神装合成
    /// </summary>
    /// <param name="vObj"></param>
    private void EquipShenZhuangHeChengBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        // The level gate runs before ClosePopUI, so a failed check leaves the tip open. For
        // example, MinLevelRequire 60 at level 59 shows tip 11618.
        Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (item == null)
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < item.MinLevelRequire)
        {
            MessageTipManager.ShowTips(11618);
            return;
        }

        ClosePopUI();
        UIManager.ShowUI((int)EUIType.ComposePanel, (bSync, vParam) =>
        {
            // roleRequire stays -1 when the client config row is missing, so the id comparison
            // below then matches only an item whose id is -1.
            int roleRequire = -1;

            Tab_ClientConfig roleCfg = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)EClientConfigIdType.MenPaiCompoundJump);
            if (roleCfg != null)
            {
                roleRequire = roleCfg.Param;
            }

            // For the configured item, the jump parameter is the player's MenPai times 1000, for
            // example 3 becomes 3000. Otherwise a positive UseParamSec becomes CurrentItemId, and
            // zero or a negative value leaves CurrentItemId unchanged.
            if (item.Id == roleRequire)
            {
                RoleShenZhuangHeChengPanel.EquipJumpParam = GameManager.gameManager.PlayerDataPool.AttrData.MenPai * 1000;
            }
            else
            {
                if (item.UseParamSec > 0)
                {
                    GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = item.UseParamSec;
                }
            }
            // The event is fired after either branch has set its value, and selects the role-equip
            // compose tab.
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, (int)EComposeViewType.RoleEquipCompose);
        });
    }

    /// <summary>
    /// 装备合成
    /// </summary>
    /// <param name="vObj"></param>
    private void EquipHeChengBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (item == null)
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < item.MinLevelRequire)
        {
            MessageTipManager.ShowTips(11618);
            return;
        }

        ClosePopUI();
        UIManager.ShowUI((int)EUIType.ComposePanel, (bSync, vParam) =>
        {
            // This follows the same branching as the divine-equip handler, but the item id is
            // written in the code, the static belongs to EquipCompoundPanel, and the Equip tab is
            // selected.
            if (item.Id == 103000501)
            {
                EquipCompoundPanel.EquipJumpParam = GameManager.gameManager.PlayerDataPool.AttrData.MenPai * 1000;
            }
            else
            {
                if (item.UseParamSec > 0)
                {
                    GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = item.UseParamSec;
                }
            }
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, (int)EComposeViewType.Equip);
        });

    }

    private void HeChengBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        // The named callback below sets the item and selects the gem level-up tab.
        UIManager.ShowUI((int)EUIType.ComposePanel, OnShowDiamondCompoundUI);

    }

    private void OnShowDiamondCompoundUI(bool bSucc, params object[] param)
    {
        // CurrentItemId is written before the tab event is fired.
        GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = m_SelectItem.ItemId;
        CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, (int)EComposeViewType.GemstoneLvup);

    }

    private void BaoSheHeChengBtnOnClick(GameObject vObj)
    {
        // This checks the same EmbedtSystem bit as the inlay handlers but shows tip 1648 instead
        // of 1644.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.EmbedtSystem))
        {
            MessageTipManager.ShowTips(1648);
            return;
        }
        ClosePopUI();
        UIManager.ShowUI((int)EUIType.ComposePanel,(bSync, vPavam) =>
        {
            // The item id is set before the BaoShe compose tab event is fired.
            GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = m_SelectItem.ItemId;
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, (int)EComposeViewType.BaoSheCompose);
        });
    }

    /// <summary>
    /// 镶嵌
    /// </summary>
    /// <param name="vObj"></param>
    private void XiangQianBtnOnClick(GameObject vObj)
    {
        // The sound plays before the function gate, so it is heard even when the inlay system is
        // locked.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.EmbedtSystem))
        {
            MessageTipManager.ShowTips(1644);
            return;
        }
        ClosePopUI();

        // With gem classification open, the item goes to DiamondPackageUI tab 0 instead of
        // TattooPanel. In the other world the method returns after the popup has already been
        // closed, so no panel opens.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.GemstoneClassification))
        {
            if (Utils.IsInOtherWorld())
            {
                return;
            }

            UIManager.AddCacheUIInfoToUI((int)EUIType.DiamondPackageUI, 0);
            UIManager.ShowUI((int)EUIType.DiamondPackageUI, (bSucc, param) =>
            {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 0);
            });
            return;
        }

        // This fallback is reached only when classification is off. It opens the Jewel tab, and
        // OnOpenQian sends the whole m_SelectItem by event.
        UIManager.AddCacheUIInfoToUI((int)EUIType.TattooPanel, (int)ETatooPanelTag.Jewel);
        UIManager.ShowUI((int)EUIType.TattooPanel, OnOpenQian);
    }

    private void OnOpenQian(bool bSync, params object[] vParam)
    {
        CEventManager.Instance.FireEvent( EEventType.Event_InlayEquip, m_SelectItem);
    }

    //从道具界面直接选择的
    private void ItemXiangQianBtnOnClick(GameObject vObj)
    {
        // This matches XiangQianBtnOnClick step for step, but plays no sound.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.EmbedtSystem))
        {
            MessageTipManager.ShowTips(1644);
            return;
        }
        ClosePopUI();

        if(BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.GemstoneClassification))
        {
            if (Utils.IsInOtherWorld())
            {
                return;
            }

            UIManager.AddCacheUIInfoToUI((int)EUIType.DiamondPackageUI, 0);
            UIManager.ShowUI((int)EUIType.DiamondPackageUI, (bSucc, param) =>
            {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 0);
            });
            return;
        }


        UIManager.AddCacheUIInfoToUI((int)EUIType.TattooPanel, (int)ETatooPanelTag.Jewel);
        UIManager.ShowUI((int)EUIType.TattooPanel, OnOpenQian);
    }

    private int GetUnLockWingIdByItemId(int nItemId)
    {
        // The wing table is scanned for the first row unlocked by this item. The method returns
        // that row's ID, or -1 if no row matches.
        List<Tab_WingTransmog> wingList = DataInstance<Tab_WingTransmog>.Instance.ListData;

        for (int i = 0; i < wingList.Count; ++i)
        {
            if (wingList[i].UnLockItemId == nItemId)
            {
                return wingList[i].ID;
            }
        }

        return -1;
    }

    private void ItemHuanYiBtnOnClick(GameObject vObj)
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.WingSystem))
        {
            MessageTipManager.ShowTips(1432);
            return;
        }
        ClosePopUI();
        // wingId is computed at click time and captured by the callback, so a later change of
        // m_SelectItem does not affect it. A -1 is stored as the selected wing when no row
        // matches.
        int wingId = GetUnLockWingIdByItemId(m_SelectItem.ItemId);
        // The compound view is cached before the wing panel opens.
        UIManager.AddCacheUIInfoToUI((int)EUIType.WingMainPanel, (int)EWingViewType.EWingCompound);
        UIManager.ShowUI((int)EUIType.WingMainPanel, (bSync, vParams) =>
        {
            GameManager.gameManager.PlayerDataPool.WingData.SelectedWingId = wingId;
        });
    }

    private void BenYuanHeChengBtnOnClick(GameObject vObj)
    {

    }

    //根骨物品进阶跳转
    private void BenYuanStepUpBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        // The root-quality panel opens with no item data.
        UIManager.ShowUI((int)EUIType.RootQualityPanel);
    }

    private void LingBaoItemDecompose(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();
        // If the bag is closed, it is opened first, and its callback caches the page and opens the
        // decompose panel. If the bag is already open, the page is cached, SwitchPanel moves the
        // open bag to it, and the decompose panel opens. Both paths end on the same page with the
        // same panel.
        if (UIManager.GetUIByUIInfo((int)EUIType.BagUI) == null)
        {
            UIManager.ShowUI((int)EUIType.BagUI, (bSync, vParam) =>
            {
                UIManager.AddCacheUIInfo((int)EItemType.ResolveLingBaoQuality);
                UIManager.ShowUI((int)EUIType.LingbaoDecompose, null);
            });
        }
        else
        {
            UIManager.AddCacheUIInfo((int)EItemType.ResolveLingBaoQuality);
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
            UIManager.ShowUI((int)EUIType.LingbaoDecompose, null);
        }
    }

    private void LingBaoItemSelect(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();
        // The selected item id is stored in LingBaoData before the bag page is chosen.
        GameManager.gameManager.PlayerDataPool.LingBaoData.ItemSelectId = m_SelectItem.ItemId;
        if (UIManager.GetUIByUIInfo((int)EUIType.BagUI) == null)
        {
            UIManager.ShowUI((int)EUIType.BagUI, (bSync, vParam) =>
            {
                UIManager.AddCacheUIInfo((int)EItemType.ResolveLingBaoQuality);
            });
        }
        else
        {
            UIManager.AddCacheUIInfo((int)EItemType.ResolveLingBaoQuality);
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
        }
    }

    private void LingBaoQiLingItemSelect(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        // This follows the same bag-page flow as LingBaoItemSelect, but stores no item id.
        ClosePopUI();
        if (UIManager.GetUIByUIInfo((int)EUIType.BagUI) == null)
        {
            UIManager.ShowUI((int)EUIType.BagUI, (bSync, vParam) =>
            {
                UIManager.AddCacheUIInfo((int)EItemType.ResolveLingBaoQuality);
            });
        }
        else
        {
            UIManager.AddCacheUIInfo((int)EItemType.ResolveLingBaoQuality);
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
        }
    }

    private void CollectUnlockItemSelect(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        // This uses the same open-or-switch bag flow, selecting the Collect page.
        if (UIManager.GetUIByUIInfo((int)EUIType.BagUI) == null)
        {
            UIManager.ShowUI((int)EUIType.BagUI, (bSync, vParam) =>
            {
                UIManager.AddCacheUIInfo((int)EItemType.Collect);
            });
        }
        else
        {
            UIManager.AddCacheUIInfo((int)EItemType.Collect);
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
        }
    }

    /// <summary>
    /// 神王殿中的转职物品进入商店
    /// </summary>
    /// <param name="vObj"></param>
    private void ShenWangDianItemSelect(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();
        // Two rows are needed: the item row, and the button-logic row whose id comes from the
        // item's common tab. A missing row ends the method after the popup is already closed.
        Tab_CommonItem tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (tabItem == null)
        {
            return;
        }
        Tab_ItemButtonLogic buttonLogic = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (buttonLogic == null)
        {
            return;
        }
        // The sign of UseParamList[1] picks the mode. A negative value opens the panel with a
        // plain event. Otherwise three values are sent, for example UseParam 501, UseParamSec 10
        // and vPro 2 give {501, 10, 2}.
        int vPro = buttonLogic.UseParamList[1];
        if (vPro < 0)
        {
            UIManager.ShowUI((int)EUIType.ShenWangDianPanelUI, (bSync, vParam) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_OpenShenWangUIByOuter);
            });
            return;
        }
        int goodsId = tabItem.UseParam;
        int maxCount = tabItem.UseParamSec;

        List<int> tempParams = new List<int> { goodsId, maxCount, vPro};
        UIManager.ShowUI((int)EUIType.ShenWangDianPanelUI, (bSync, vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowShenWangUIByOuter, tempParams);
        });
    }

    private void RealmPracticeItemSelect(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        ClosePopUI();
        // The item id is stored and the Jinjie page is cached before the cultivation panel opens
        // with no callback.
        GameManager.gameManager.PlayerDataPool.RealmData.ItemSelectId = m_SelectItem.ItemId;
        UIManager.AddCacheUIInfoToUI((int)EUIType.CultivationPanel, (int)ECultivationPageType.Jinjie);
        UIManager.ShowUI((int)EUIType.CultivationPanel, null);
    }

    private void OnBtnAcTreasHuntItemUse(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        // In the other world the tip closes with no message.
        if (Utils.IsInOtherWorld())
        {
            ClosePopUI();
            return;
        }

        DateTime dt = ServerTimeHelper.GetCurDateTime();
        // The window is half-open: the start is inclusive and the end exclusive. Outside the
        // window, tip 37017 is shown.
        if (dt >= GameManager.gameManager.ServerCfg.ActivityTreasureHuntStart && dt < GameManager.gameManager.ServerCfg.ActivityTreasureHuntEnd)
        {
            Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
            if (item == null)
            {
                // A missing row returns before ClosePopUI at the end, so the tip stays open.
                return;
            }

            Tab_ItemButtonLogic itemButton = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID);
            if (itemButton == null)
            {
                return;
            }

            // The last two digits of cfgId select the hunt; for example, 1203 % 100 gives 3. A
            // negative progress shows tip 2120039 with the seal's EnterName. Otherwise cfgId is
            // cached for XunBaoHuoQuUIPanel and the panel is shown.
            int cfgId = itemButton.UseParamList[0];
            int huntId = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntId(cfgId % 100);
            float proc = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntPro(huntId);
            if (proc < 0)
            {
                Tab_ActivityAncientSealSearch sealCfg = DataInstance<Tab_ActivityAncientSealSearch>.Instance.GetDataById(huntId);
                if (sealCfg != null)
                {
                    MessageTipManager.ShowTips(2120039, sealCfg.EnterName);
                }
            }
            else
            {
                UIManager.AddCacheUIInfoToUI((int)EUIType.XunBaoHuoQuUIPanel, cfgId);
                UIManager.ShowUI((int)EUIType.XunBaoHuoQuUIPanel);
            }
        }
        else
        {
            MessageTipManager.ShowTips(37017);
        }

        ClosePopUI();
    }

    private void OnBtnChangeGuildName(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();
        // The player's guild position comes from the main player's GUID, and that position is the
        // key into the permission table.
        long lRoleGuId = Singleton<ObjManager>.Instance.MainPlayer.GUID;
        int iPosition = GameManager.gameManager.GuildManager.GetPositionInGuild(lRoleGuId);
        Tab_GuildPermission tabPermission = DataInstance<Tab_GuildPermission>.Instance.GetDataById(iPosition);

        // Renaming is refused only when the permission list is long enough and the entry is false.
        // A shorter list opens the panel; for example, index 4 with Count 3 opens it.
        if (tabPermission.PermissionList.Count > (int)GuildPermission.GuildPermissionChangeName && false == tabPermission.PermissionList[(int)GuildPermission.GuildPermissionChangeName])
        {
            MessageTipManager.ShowTips(14211);
        }
        else
            UIManager.ShowUI((int)EUIType.ChangeGuildNamePanel);
    }

    private void OnBtnCreateGuild(GameObject vObj)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        // A positive GuildId blocks guild creation and shows tip 2020180. Otherwise the tips are
        // closed and the create panel opens.
        if (GameManager.gameManager.PlayerDataPool.GuildId > 0)
        {
            MessageTipManager.ShowTips(2020180);
        }
        else
        {
            //打开创建家族界面
            UIManager.CloseAllTipUI();
            UIManager.ShowUI((int)EUIType.CreateLabel);
        }
    }
}
