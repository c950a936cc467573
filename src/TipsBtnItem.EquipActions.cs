/*
 * Handles the button clicks on an item tooltip, turning each click into a panel change, a stored
 * selection or a network request. Most handlers first pass a gate such as CheckFunctionOpen, an
 * other-world check or a function-open bit, then close the tooltip. They then do one of three
 * things: open a panel and pass it the selected item through a CEventManager event raised in the
 * ShowUI callback, write a selection into PlayerDataPool before a panel opens, or send a CG_
 * request through NetworkSystem. The shared state is the selection fields m_SelectItem,
 * m_SelectJieYuanItem, m_SelectBenYuanItem and m_SelectTeZhiItem, which the handlers read but
 * never assign.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Games;
using Shark;
using NGUIText = NGUIText;

public partial class TipsBtnItem : ComponentBase
{
    /// <summary>
    /// Opens DiamondMountPanel and then asks it for the NaiGe unlock action. The event is raised
    /// inside the ShowUI callback, so it fires when UIManager reports the panel shown rather than
    /// before it exists. Handlers _7 to _9 differ only in the GEIntegralItemAction value they send.
    /// </summary>
    public void ShengLingJieBtnOnClick_6(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();

        // The action enum is cast to int because the event is declared with an int payload.
        UIManager.ShowUI(UIInfo.DiamondMountPanel, delegate(bool bSync, object[] vParam)
            {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, (int)GEIntegralItemAction.NaiGeUnLockGaoJi);
            });
    }

    public void ShengLingJieBtnOnClick_7(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();

        UIManager.ShowUI(UIInfo.DiamondMountPanel, delegate(bool bSync, object[] vParam)
            {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, (int)GEIntegralItemAction.NaiShenUnLockGaoJi);
            });
    }

    public void ShengLingJieBtnOnClick_8(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();

        UIManager.ShowUI(UIInfo.DiamondMountPanel, delegate(bool bSync, object[] vParam)
            {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, (int)GEIntegralItemAction.NaiBuUnLockGaoJi);
            });
    }

    public void ShengLingJieBtnOnClick_9(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();

        UIManager.ShowUI(UIInfo.DiamondMountPanel, delegate(bool bSync, object[] vParam)
            {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, (int)GEIntegralItemAction.NaiZhangUnLockGaoJi);
            });
    }

    /// <summary>
    /// Switches the rune-soul screens to the bag plus the change view, preselecting the attack
    /// kind. Handlers _1 to _8 repeat these steps and differ only in the JieSoulKind they store.
    /// </summary>
    public void JieSoulBtnOnClick_0(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();
        // The main and popup rune-soul windows are closed first so that only the bag and change
        // views remain open afterwards.
        UIManager.CloseUI(UIInfo.RuneSoulMainUI, true, false, null);
        UIManager.CloseUI(UIInfo.RuneSoulPopUI, true, false, null);
        UIManager.ShowUI(UIInfo.RuneSoulBagUI);
        // The kind index is written before RuneSoulChangeUI is shown, so the value is already in
        // place when that view opens.
        GameManager.gameManager.PlayerDataPool.JieSoulStoneData.JieSoulSelectIndex = (int)JieSoulKind.eJSK_Attack;
        UIManager.ShowUI(UIInfo.RuneSoulChangeUI);
    }

    public void JieSoulBtnOnClick_1(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();
        UIManager.CloseUI(UIInfo.RuneSoulMainUI, true, false, null);
        UIManager.CloseUI(UIInfo.RuneSoulPopUI, true, false, null);
        UIManager.ShowUI(UIInfo.RuneSoulBagUI);
        GameManager.gameManager.PlayerDataPool.JieSoulStoneData.JieSoulSelectIndex = (int)JieSoulKind.eJSK_Defence;
        UIManager.ShowUI(UIInfo.RuneSoulChangeUI);
    }

    public void JieSoulBtnOnClick_2(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();
        UIManager.CloseUI(UIInfo.RuneSoulMainUI, true, false, null);
        UIManager.CloseUI(UIInfo.RuneSoulPopUI, true, false, null);
        UIManager.ShowUI(UIInfo.RuneSoulBagUI);
        GameManager.gameManager.PlayerDataPool.JieSoulStoneData.JieSoulSelectIndex = (int)JieSoulKind.eJSK_Support;
        UIManager.ShowUI(UIInfo.RuneSoulChangeUI);
    }

    public void JieSoulBtnOnClick_3(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();
        UIManager.CloseUI(UIInfo.RuneSoulMainUI, true, false, null);
        UIManager.CloseUI(UIInfo.RuneSoulPopUI, true, false, null);
        UIManager.ShowUI(UIInfo.RuneSoulBagUI);
        GameManager.gameManager.PlayerDataPool.JieSoulStoneData.JieSoulSelectIndex = (int)JieSoulKind.eJSK_ReSoul;
        UIManager.ShowUI(UIInfo.RuneSoulChangeUI);
    }

    public void JieSoulBtnOnClick_4(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();
        UIManager.CloseUI(UIInfo.RuneSoulMainUI, true, false, null);
        UIManager.CloseUI(UIInfo.RuneSoulPopUI, true, false, null);
        UIManager.ShowUI(UIInfo.RuneSoulBagUI);
        GameManager.gameManager.PlayerDataPool.JieSoulStoneData.JieSoulSelectIndex = (int)JieSoulKind.eJSK_Ice;
        UIManager.ShowUI(UIInfo.RuneSoulChangeUI);
    }

    public void JieSoulBtnOnClick_5(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();
        UIManager.CloseUI(UIInfo.RuneSoulMainUI, true, false, null);
        UIManager.CloseUI(UIInfo.RuneSoulPopUI, true, false, null);
        UIManager.ShowUI(UIInfo.RuneSoulBagUI);
        GameManager.gameManager.PlayerDataPool.JieSoulStoneData.JieSoulSelectIndex = (int)JieSoulKind.eJSK_Fire;
        UIManager.ShowUI(UIInfo.RuneSoulChangeUI);
    }

    public void JieSoulBtnOnClick_6(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();
        UIManager.CloseUI(UIInfo.RuneSoulMainUI, true, false, null);
        UIManager.CloseUI(UIInfo.RuneSoulPopUI, true, false, null);
        UIManager.ShowUI(UIInfo.RuneSoulBagUI);
        GameManager.gameManager.PlayerDataPool.JieSoulStoneData.JieSoulSelectIndex = (int)JieSoulKind.eJSK_Win;
        UIManager.ShowUI(UIInfo.RuneSoulChangeUI);
    }

    public void JieSoulBtnOnClick_7(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();
        UIManager.CloseUI(UIInfo.RuneSoulMainUI, true, false, null);
        UIManager.CloseUI(UIInfo.RuneSoulPopUI, true, false, null);
        UIManager.ShowUI(UIInfo.RuneSoulBagUI);
        GameManager.gameManager.PlayerDataPool.JieSoulStoneData.JieSoulSelectIndex = (int)JieSoulKind.eJSK_Earth;
        UIManager.ShowUI(UIInfo.RuneSoulChangeUI);
    }

    public void JieSoulBtnOnClick_8(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();
        UIManager.CloseUI(UIInfo.RuneSoulMainUI, true, false, null);
        UIManager.CloseUI(UIInfo.RuneSoulPopUI, true, false, null);
        UIManager.ShowUI(UIInfo.RuneSoulBagUI);
        GameManager.gameManager.PlayerDataPool.JieSoulStoneData.JieSoulSelectIndex = (int)JieSoulKind.eJSK_Light;
        UIManager.ShowUI(UIInfo.RuneSoulChangeUI);
    }

    /// <summary>
    /// Opens the compose hud on its JieYuan tab with CurrentItemId set to 0. Handlers _1 to _3 do
    /// the same with the values 1, 2 and 3.
    /// </summary>
    public void JieYuanCompoundBtnOnClick_0(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();
        // The id is stored before ShowUI, unlike OnComposeJuHunBtnClick, which writes its id
        // inside the callback.
        GameManager.gameManager.PlayerDataPool.JieYuanData.CurrentItemId = 0;
        UIManager.ShowUI(UIInfo.DiamondComposeMainHud, delegate(bool bSync, object[] vPavam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, DiamondComposePanel.TabType.JieYuan);
        });
    }

    public void JieYuanCompoundBtnOnClick_1(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();
        GameManager.gameManager.PlayerDataPool.JieYuanData.CurrentItemId = 1;
        UIManager.ShowUI(UIInfo.DiamondComposeMainHud, delegate(bool bSync, object[] vPavam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, DiamondComposePanel.TabType.JieYuan);
        });
    }

    public void JieYuanCompoundBtnOnClick_2(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();
        GameManager.gameManager.PlayerDataPool.JieYuanData.CurrentItemId = 2;
        UIManager.ShowUI(UIInfo.DiamondComposeMainHud, delegate(bool bSync, object[] vPavam)
            {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, DiamondComposePanel.TabType.JieYuan);
            });
    }

    public void JieYuanCompoundBtnOnClick_3(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();
        GameManager.gameManager.PlayerDataPool.JieYuanData.CurrentItemId = 3;
        UIManager.ShowUI(UIInfo.DiamondComposeMainHud, delegate(bool bSync, object[] vPavam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, DiamondComposePanel.TabType.JieYuan);
        });
    }

    /// <summary>
    /// Opens a UI that is chosen by data rather than by code. UseParamList must hold at least two
    /// entries: entry 0 is the UI to show and entry 1 is passed to ShowUI as an extra argument.
    /// </summary>
    public void OnYiLuoZhanTelvarelBtnClick(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;

        UIManager.ShowUI(m_CommonData.UseParamList[0], delegate(bool bSucc, object[] param)
        {
            // The callback casts param[0] straight to int, so whatever arrives there has to be a
            // boxed int or the cast throws.
            CEventManager.Instance.FireEvent<int>(EEventType.Event_OnOpenWorldServerUI, (int)param[0]);
        }, m_CommonData.UseParamList[1]);
        // Here the tooltip closes after ShowUI is requested, whereas most other handlers close it
        // first.
        ClosePopUI();

    }

    /// <summary>
    /// Starts discarding an item by requesting the level-2 password rather than deleting at once.
    /// The selected item is parked on the bag's UIBagCtrl so that the code handling the password
    /// reply can find which item it concerns.
    /// </summary>
    public void AbandonBtnOnClick(GameObject go)
    {
        ClosePopUI();
        
        //获取背包UI
        GameObject bag = UIManager.GetUIByUIInfo(UIInfo.BagInfo);
        if (bag != null)
        {
            // CheckAndAddComp adds UIBagCtrl to the bag object if it is not already there. If the
            // bag UI is not open, nothing is parked, but the request is still sent.
            UIBagCtrl bagCtrl = this.CheckAndAddComp<UIBagCtrl>(bag);
            bagCtrl.m_curSelectCitemForLevel2PwdUnLock = this.m_SelectItem;
        }

        CG_Level2PwdShow ask = new CG_Level2PwdShow();
        // Type 4 marks this as the discard path; AuctionBtnOnClick sends the same message with
        // type 3.
        ask.type = 4;//请求二级密码
        NetworkSystem.Instance.SendMessage(ask);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
    }

    /// <summary>
    /// Deletes the selected item, asking for a quantity first when it is a stack. With nothing to
    /// act for, such as no main player, it does nothing.
    /// </summary>
    private void AbandonItem()
    {
        Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;

        if (mainPlayer == null)
            return;

        if (m_SelectItem.ItemCount > 1)
        {
            // DeleteItem is passed as the callback, so the batch popup calls it with the quantity
            // the player picks.
            PopBatchUsed.OpenPopBatchUsedUI(m_SelectItem, mainPlayer.DeleteItem, PopBatchUsed.BatchTipType.Delete);
        }
        else
        {
            // A count of one, or less, goes straight to DeleteItem with the item's whole count.
            mainPlayer.DeleteItem(m_SelectItem, m_SelectItem.ItemCount, false);
        }
    }

    /// <summary>
    /// Sends the auction request through the same level-2 password route as discarding. It is
    /// blocked in another world and when the AuctionSell function-open bit is clear.
    /// </summary>
    private void AuctionBtnOnClick(GameObject go)
    {
        ClosePopUI();

        if (Utils.IsInOtherWorld())
            return;

        // FunctionOpen is a bit set; the flag enum value is the bit index that GetBitFlag tests.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)eFunctionOpenFlag.eFunctionOpenFlag_AuctionSell))
        {
            MessageTipManager.ShowTips((int)GELable.GELable_JieMianShow_AutionSellNotOpen);
            // When the bit is clear the player sees a tip, and neither the item is parked nor the
            // request sent.
            return;
        }

        //获取背包UI
        GameObject bag = UIManager.GetUIByUIInfo(UIInfo.BagInfo);
        if (bag != null)
        {
            UIBagCtrl bagCtrl = this.CheckAndAddComp<UIBagCtrl>(bag);
            bagCtrl.m_curSelectCitemForLevel2PwdUnLock = this.m_SelectItem;
        }

        CG_Level2PwdShow ask = new CG_Level2PwdShow();
        // Type 3 tells this request apart from the discard request, which uses type 4.
        ask.type = 3;//请求二级密码
        NetworkSystem.Instance.SendMessage(ask);
    }	
	
    /// <summary>
    /// Opens the renew panel and hands it the selected item through UpdateShouHuRenewUI once it is
    /// shown. Every popup is then closed, and finally this tooltip.
    /// </summary>
    private void RenewBtnOnClick(GameObject go)
    {
        UIManager.ShowUI(UIInfo.ShouHuRenewUI, UpdateShouHuRenewUI);
        UIManager.Instance().CloseAllPopUI();
        ClosePopUI();
    }

    /// <summary>
    /// Callback for ShowUI in RenewBtnOnClick. It ignores its arguments and raises the panel-update
    /// event with m_SelectItem.
    /// </summary>
    void UpdateShouHuRenewUI(bool bSuccess, object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShouHuPanel, m_SelectItem);
    }

    private void DressBtnOnClick(GameObject go)
    {
        // There is no null check on the main player, unlike AbandonItem.
        Obj_MainPlayer player = ObjManager.Instance.MainPlayer;

        player.EquipItemInBackPack(m_SelectItem, -1);
        ClosePopUI();
    }

    /// <summary>
    /// Explains why the selected item cannot be worn; the level rule is checked before the job
    /// rule. The tooltip closes whether or not a tip was shown.
    /// </summary>
    private void PromptOnClick(GameObject go)
    {
        int iMenPai = GameManager.gameManager.PlayerDataPool.ChangeJobId;
        int iLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;

        if (iLevel < m_SelectItem.GetCommonItemTab.MinLevelRequire)
        {
            // The required job id doubles as the key into Tab_ChangeJobBase, so its AdvancedName
            // can go into the level tip. If no row matches, no tip is shown at all.
            Tab_ChangeJobBase tabChangeJobBase = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.MenPaiRequire);

            if (tabChangeJobBase != null)
            {
                MessageTipManager.ShowTips((int)GELable.GELable_JieMeanShow_LevelAdvanceNotWear, m_SelectItem.GetCommonItemTab.MinLevelRequire, tabChangeJobBase.AdvancedName);
            }
        }
        else
        {
            // Ids are compared in groups of ten. For example, with a required id of 23 and a
            // current id of 21, both divide to 2 and 21 < 23, so the advance tip shows. A current
            // id of 31 is in group 3, so nothing shows.
            if (iMenPai / 10 == m_SelectItem.GetCommonItemTab.MenPaiRequire / 10 && iMenPai < m_SelectItem.GetCommonItemTab.MenPaiRequire)
                MessageTipManager.ShowTips((int)GELable.GELable_JieMeanShow_UpAdvanceNotWear);
        }

        ClosePopUI();
    }

    private void UnDressBtnOnClick(GameObject go)
    {
        Obj_MainPlayer player = ObjManager.Instance.MainPlayer;

        player.UnEquipedEquip(m_SelectItem);
        ClosePopUI();
    }

    /// <summary>
    /// Sends the item's guid and name to the chat view as an equipment link, then closes all popups
    /// and this tooltip.
    /// </summary>
    private void DisplayOnClick(GameObject go)
    {
        CEventManager.Instance.FireEvent<long, string>(EEventType.Event_ChatShowEquip, m_SelectItem.ItemGuid, m_SelectItem.GetName()); //聊天界面显示装备	

        UIManager.Instance().CloseAllPopUI();
        ClosePopUI();
    }

    /// <summary>
    /// Opens the rune panel and sends it the selected item's guid once it is shown.
    /// </summary>
    private void QiLingBtnOnClick(GameObject vObj)
    {
        // Registers EquipStoneInfo as cached against EquipRuneInfo in UIManager before the rune
        // panel opens.
        UIManager.AddCacheUIInfoToUI(UIInfo.EquipRuneInfo, UIInfo.EquipStoneInfo);
        UIManager.ShowUI(UIInfo.EquipRuneInfo, delegate(bool bSync, object[] vParam) {
            CEventManager.Instance.FireEvent<long>(EEventType.Event_UsedBtnOpt_QiLing_Set0, m_SelectItem.ItemGuid);
        });

        ClosePopUI();
    }

    /// <summary>
    /// Asks the server to break down the selected JuHun, but only if JuHunData allows it for this
    /// item id. All tooltips close either way, so a refused click gives no other feedback here.
    /// </summary>
    public void OnDecomposeJuHunBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        // The check uses the item's template id, while the request carries its guid in a list that
        // holds just this one item.
        if (GameManager.gameManager.PlayerDataPool.JuHunData.CanDecomposeJuHun(m_SelectItem.ItemId))
        {
            CG_DecomposeJuHun_Ask ask = new CG_DecomposeJuHun_Ask();
            ask.List.Add(m_SelectItem.ItemGuid);
            NetworkSystem.Instance.SendMessage(ask);
        }

        UIManager.CloseAllTipUI();
    }

    /// <summary>
    /// Sends an equip request after JuHunData.CanEquipJuHunData approves the guid. Tooltips close
    /// even when the check fails.
    /// </summary>
    public void OnEquipJuHunBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        if (GameManager.gameManager.PlayerDataPool.JuHunData.CanEquipJuHunData(m_SelectItem.ItemGuid, true))
        {
            CG_EquipJuHun_Ask ask = new CG_EquipJuHun_Ask();
            ask.Guid = m_SelectItem.ItemGuid;
            NetworkSystem.Instance.SendMessage(ask);
        }
        UIManager.CloseAllTipUI();
    }

    /// <summary>
    /// Sends an unequip request when JuHunData allows it for the guid, then closes all tooltips
    /// regardless.
    /// </summary>
    public void OnUnEquipJuHunBtnClick(GameObject go)
    {
         GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        if (GameManager.gameManager.PlayerDataPool.JuHunData.CanUnEquipJuHun(m_SelectItem.ItemGuid))
        {
            CG_UnEquipJuHun_Ask ask = new CG_UnEquipJuHun_Ask();
            ask.Guid = m_SelectItem.ItemGuid;
            NetworkSystem.Instance.SendMessage(ask);
        }
        UIManager.CloseAllTipUI();
    }

    /// <summary>
    /// Finds the compound recipe that uses nId as one of its ingredients. Negative entries in
    /// RequireIDList are skipped as empty slots.
    /// </summary>
    public int GetGotoComposeId(int nId)
    {
        int nRet = -1;

        List<Tab_ItemCompoundBase> tabList = DataInstance<Tab_ItemCompoundBase>.Instance.ListData;
        for (int i = 0; i < tabList.Count; i++)
        {
            for (int j = 0; j < tabList[i].RequireIDList.Count; j++)
            {
                if (tabList[i].RequireIDList[j] < 0)
                    continue;

                if (tabList[i].RequireIDList[j] == nId)
                {
                    nRet = tabList[i].CompoundID;
                    // The break leaves only the inner loop, so scanning goes on and a later recipe
                    // that also lists nId overwrites nRet. The result is the last match in table
                    // order, or -1 when no recipe matches.
                    break;
                }
            }
        }

        return nRet;
    }

    /// <summary>
    /// Opens the compose hud on the inlay-compound tab, aimed at the recipe that consumes this
    /// item.
    /// </summary>
    public void OnComposeJuHunBtnClick(GameObject go)
    {
        int nId = GetGotoComposeId(m_SelectItem.ItemId);

        UIManager.ShowUI(UIInfo.DiamondComposeMainHud, delegate(bool bSucc, object[] param)
        {
            // nId may be -1 when no recipe uses the item; the value is stored as it is.
            GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = nId;
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, DiamondComposePanel.TabType.InlayCompound);
        });
        UIManager.CloseAllTipUI();
    }

    public void OnLevelUpJuHunBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);

        // Only an event is raised; whatever panel listens for it must already exist to show the
        // level-up view.
        CEventManager.Instance.FireEvent<long>(EEventType.Event_ShowJuHunLevelUpPanel, m_SelectItem.ItemGuid);

        UIManager.CloseAllTipUI();
    }

    /// <summary>
    /// Splits a JuHun back into its ingredients after a confirmation box. The box text depends on
    /// the recipe: a WuHun cost, two ingredients, or one ingredient.
    /// </summary>
    public void OnSplitJuHunBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        if (GameManager.gameManager.PlayerDataPool.JuHunData.CanSplitJuHun(m_SelectItem.ItemId))
        {
            // The recipe row is looked up by the item's own id, so the split runs the compound
            // recipe that makes this item in reverse.
            Tab_ItemCompoundBase tabItemBase = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(m_SelectItem.ItemId);
            if (tabItemBase == null)
                return;

            Tab_CommonItem commonItemTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
            if (commonItemTab == null)
                return;

            string strTitle = StrDictionary.GetClientDictionaryString(85004);
            // Reading RequireIDList[1] here and RequireIDList[0] below means every splittable
            // recipe needs at least two slots.
            int nId = tabItemBase.RequireIDList[1] > 0 ? 85005 : 85002;
            string content = null;
            Tab_CommonItem tabBase = DataInstance<Tab_CommonItem>.Instance.GetDataById(tabItemBase.RequireIDList[0]);
            if (tabBase == null)
                return;

            if (tabItemBase.WuHunCostType > 0)
            {
                // Of the two money fields, at most one is non-zero, chosen by CostType. For
                // example, CostType Coin with CostValue 500 fills in 500 and 0. The WuHun cost is
                // shown only when its type is QiLingXiuWei.
                content = StrDictionary.GetClientDictionaryString(85024, ChatTool.SetTextColor(ColorManager.ItemQualityColor[commonItemTab.Quality], commonItemTab.Name),
                           ChatTool.SetTextColor(ColorManager.ItemQualityColor[tabBase.Quality], tabBase.Name),
                           tabItemBase.CostType == (int)MoneyType.Coin ? tabItemBase.CostValue : 0,        //铜钱消耗
                           tabItemBase.CostType == (int)MoneyType.Silver ? tabItemBase.CostValue : 0,      //银钱消耗
                           tabItemBase.WuHunCostType == (int)MoneyType.QiLingXiuWei ? tabItemBase.WuHunCostValue : 0, //气灵修为
                           GameManager.gameManager.PlayerDataPool.JuHunData.GetJuHunComposeExp(m_SelectItem.ItemId, m_SelectItem.WuHunLvl));
            }
            else
            {
                // A positive second ingredient id means the recipe has two ingredients, so its
                // name is added to the text.
                if (tabItemBase.RequireIDList[1] > 0)
                {
                    Tab_CommonItem commonItemTab2 = DataInstance<Tab_CommonItem>.Instance.GetDataById(tabItemBase.RequireIDList[1]);
                    if (commonItemTab2 == null)
                        return;

                    content = StrDictionary.GetClientDictionaryString(85005, ChatTool.SetTextColor(ColorManager.ItemQualityColor[commonItemTab.Quality], commonItemTab.Name),
                                                            ChatTool.SetTextColor(ColorManager.ItemQualityColor[tabBase.Quality], tabBase.Name),
                                                              ChatTool.SetTextColor(ColorManager.ItemQualityColor[commonItemTab2.Quality], commonItemTab2.Name),
                                                              tabItemBase.CostType == (int)MoneyType.Coin ? tabItemBase.CostValue : 0,        //铜钱消耗
                                                              tabItemBase.CostType == (int)MoneyType.Silver ? tabItemBase.CostValue : 0,      //银钱消耗
                                                              GameManager.gameManager.PlayerDataPool.JuHunData.GetJuHunComposeExp(m_SelectItem.ItemId, m_SelectItem.WuHunLvl));
                }
                else
                {
                    content = StrDictionary.GetClientDictionaryString(85002, ChatTool.SetTextColor(ColorManager.ItemQualityColor[commonItemTab.Quality], commonItemTab.Name),
                                                                                 ChatTool.SetTextColor(ColorManager.ItemQualityColor[tabBase.Quality], tabBase.Name),
                                                                                 tabItemBase.CostType == (int)MoneyType.Coin ? tabItemBase.CostValue : 0,        //铜钱消耗
                                                                                 tabItemBase.CostType == (int)MoneyType.Silver ? tabItemBase.CostValue : 0,      //银钱消耗
                                                                                 GameManager.gameManager.PlayerDataPool.JuHunData.GetJuHunComposeExp(m_SelectItem.ItemId, m_SelectItem.WuHunLvl));
                }
            }

            // The guid passed here comes back to SplitJuHun as its object argument once the player
            // confirms.
            MessageBoxLogic.OpenOKCancelBox(content, strTitle, SplitJuHun, null, m_SelectItem.ItemGuid);
        }

        UIManager.CloseAllTipUI();
    }

    /// <summary>
    /// Confirm callback for OnSplitJuHunBtnClick. The object is unboxed to long, so it must be the
    /// boxed long guid that was given to the message box.
    /// </summary>
    public void SplitJuHun(System.Object obj)
    {
        CG_SplitJuHun ask = new CG_SplitJuHun();
        ask.Guid = (long)obj;
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// Sends an equip request for the selected JieYuan. With no selection it does nothing, not even
    /// closing the tooltip.
    /// </summary>
    private void JieYuanEnEquipBtnOnClick(GameObject vObj)
    {
        if (m_SelectJieYuanItem != null)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

            CG_EquipJieYuan_Ask GameMsg = new CG_EquipJieYuan_Ask();
            GameMsg.Guid = m_SelectJieYuanItem.Guid;
            NetworkSystem.Instance.SendMessage(GameMsg);
            ClosePopUI();
        }
    }

    /// <summary>
    /// The unequip counterpart of JieYuanEnEquipBtnOnClick, with the same rule of doing nothing
    /// when no JieYuan is selected.
    /// </summary>
    private void JieYuanUnEquipBtnOnClick(GameObject vObj)
    {
        if (m_SelectJieYuanItem != null)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

            CG_UnEquipJieYuan_Ask GameMsg = new CG_UnEquipJieYuan_Ask();
            GameMsg.Guid = m_SelectJieYuanItem.Guid;
            NetworkSystem.Instance.SendMessage(GameMsg);
            ClosePopUI();
        }
    }

    /// <summary>
    /// Puts the selected JieYuan up for auction. While the Cross1V1 mission flag is set,
    /// DraftOperationPanel opens instead of the auction panel.
    /// </summary>
    private void JieYuanAuctionBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        ClosePopUI();

        if (Utils.IsInOtherWorld())
            return;

        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EmissionflagCross1V1))
        {
            UIManager.ShowUI(UIInfo.DraftOperationPanel);
            return;
        }

        UIManager.ShowUI(UIInfo.AuctionPanel, delegate(bool bSynnc, object[] vParam)
        {
            // The item and its auction type go out together so the sale step can tell a JieYuan
            // apart from the BenYuan sent by BenYuanAuctionBtnOnClick.
            CEventManager.Instance.FireEvent<object, EAuctionItemType>(EEventType.Event_JumpWantSaleUIStep0, m_SelectJieYuanItem, EAuctionItemType.Item_JieYuan);
        });
    }
	
    /// <summary>
    /// Opens the enhance hud focused on the selected JieYuan's component slot. If its
    /// Tab_JieYuanBase row is missing, the tooltip stays open.
    /// </summary>
    private void JieYuanQHBtnOnClick(GameObject vObj)
    {
        if( m_SelectJieYuanItem != null )
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
            Tab_JieYuanBase tabJieYuanBase = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(m_SelectJieYuanItem.Id);
            if( tabJieYuanBase != null )
            {
                // The component is stored before the hud is shown so the hud can pick it up when
                // it opens.
                GameManager.gameManager.PlayerDataPool.JieYuanData.LevelUpSelectComponent = tabJieYuanBase.Component;
                UIManager.ShowUI(UIInfo.DiamondEnhanceMainHud);

                ClosePopUI();
            }
        }
    }
	
    /// <summary>
    /// Breaks down the selected JieYuan. Component 0 and quality below 4 decompose at once; quality
    /// 4 or higher first asks the player to confirm.
    /// </summary>
    private void JieYuanFenJieBtnOnClick(GameObject vObj)
    {
        if( m_SelectJieYuanItem != null )
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
            Tab_JieYuanBase tabJieYuanBase = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(m_SelectJieYuanItem.Id);
            if (tabJieYuanBase == null)
                return;

            if (tabJieYuanBase.Component == 0)
            {
                SendJieYuanDecomposeMsg();
            }
            else
            {
                if (tabJieYuanBase.Quality >= 4)
                {
                    // Before the confirmation is shown, the decompose hud and all tooltips are
                    // closed.
                    UIManager.CloseUI(UIInfo.DiamondDecomposeMainHud, true, false, null);
                    UIManager.CloseAllTipUI();

                    if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EmissionflagCross1V1))
                    {
                        UIManager.ShowUI(UIInfo.DraftOperationPanel);
                        return;
                    }

                    string strTitle;
                    Tab_JieYuanSuitInfo tabSuitInfo = DataInstance<Tab_JieYuanSuitInfo>.Instance.GetDataById(tabJieYuanBase.SuitId);
                    if (tabSuitInfo == null)
                    {
                        // The name is wrapped in the quality colour and closed with NGUI's "[-]"
                        // tag. When a suit row exists, the suit name is put in front of the piece
                        // name.
                        strTitle = string.Format("{0}{1}[-]", ColorManager.ItemQualityColor[tabJieYuanBase.Quality], tabJieYuanBase.Name);
                    }
                    else
                    {
                        strTitle = string.Format("{0}{1}[-]", ColorManager.ItemQualityColor[tabJieYuanBase.Quality], tabSuitInfo.Name + tabJieYuanBase.Name);
                    }
                    
                    string strTip = StrDictionary.GetClientDictionaryString(25500, strTitle);
                    // SendJieYuanDecomposeMsg reads m_SelectJieYuanItem when the player confirms,
                    // so it uses whatever is selected at that moment.
                    MessageBoxLogic.OpenOKCancelBox(strTip, string.Empty, SendJieYuanDecomposeMsg);
                }
                else
                    SendJieYuanDecomposeMsg();
            }
        }
    }

    /// <summary>
    /// Sends a decompose request that carries only the selected JieYuan's guid. The null check
    /// matters because this method also runs later as a message-box callback.
    /// </summary>
    void SendJieYuanDecomposeMsg()
    {
        if (m_SelectJieYuanItem != null)
        {
            System.Collections.Generic.List<long> GuidList = new System.Collections.Generic.List<long>();
            GuidList.Add(m_SelectJieYuanItem.Guid);

            CG_DecomposeJieYuan_Ask GameMsg = new CG_DecomposeJieYuan_Ask();
            GameMsg.List.AddRange(GuidList);
            NetworkSystem.Instance.SendMessage(GameMsg);
        }
    }

    /// <summary>
    /// Reuses the single right-hand button for either equipping or unequipping. It sets both the
    /// label text and the onClick handler to match bIsEquiped.
    /// </summary>
    void InitBenYuanRightBtn(bool bIsEquiped)
    {
        if (bIsEquiped)
        {
            m_Lab.text = StrDictionary.GetClientDictionaryString(1662137);
            // Assigning onClick replaces the earlier handler rather than adding to it, so calling
            // this again just switches the button's action.
            UIEventListener.Get(m_Btn.gameObject).onClick = BenYuanUnEquipBtnOnClick;
        }
        else
        {
            m_Lab.text = StrDictionary.GetClientDictionaryString(1662151);
            UIEventListener.Get(m_Btn.gameObject).onClick = BenYuanEnEquipBtnOnClick;
        }
    }

    /// <summary>
    /// Sends an equip request for m_SelectBenYuanItem. It has no null check, so a BenYuan must
    /// already be selected.
    /// </summary>
    public void BenYuanEnEquipBtnOnClick(GameObject vObj)
    {
        CG_EquipBenYuan GameMsg = new CG_EquipBenYuan();
        GameMsg.Guid = m_SelectBenYuanItem.Guid;
        NetworkSystem.Instance.SendMessage(GameMsg);
        ClosePopUI();
    }

    public void BenYuanUnEquipBtnOnClick(GameObject vObj)
    {
        CG_UnEquipBenYuan GameMsg = new CG_UnEquipBenYuan();
        GameMsg.Guid = m_SelectBenYuanItem.Guid;
        NetworkSystem.Instance.SendMessage(GameMsg);
        ClosePopUI();
    }

    /// <summary>
    /// Closes both XingHun panels and opens the step-up panel, passing it the selected BenYuan once
    /// the panel is shown.
    /// </summary>
    public void BenYuanSJBtnOnClick(GameObject vObj)
    {
        UIManager.CloseUI(UIInfo.XingHunLevelUpPanel, true, false, null);
        UIManager.CloseUI(UIInfo.XingHunMainPanel, true, false, null);
        UIManager.ShowUI(UIInfo.BenYuanStepUpPanel, delegate(bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<SMDBenYuanItemUnit>(EEventType.Event_BenYuanStepUpInit, m_SelectBenYuanItem);
        });

        ClosePopUI();
    }

    /// <summary>
    /// Closes the XingHun panels and opens the strengthen panel, passing it the selected BenYuan
    /// through the init event.
    /// </summary>
    public void BenYuanQHBtnOnClick(GameObject vObj)
    {
        UIManager.CloseUI(UIInfo.XingHunLevelUpPanel, true, false, null);
        UIManager.CloseUI(UIInfo.XingHunMainPanel, true, false, null);
        UIManager.ShowUI(UIInfo.BenYuanQiangHuaPanel, delegate(bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<SMDBenYuanItemUnit>(EEventType.Event_BenYuanQiangHuaInit, m_SelectBenYuanItem);
        });

        ClosePopUI();
    }

    /// <summary>
    /// Sends the selected BenYuan to the auction sale step. It is blocked in another world, and
    /// unlike the JieYuan version it has no Cross1V1 check.
    /// </summary>
    public void BenYuanAuctionBtnOnClick(GameObject vObj)
    {
        ClosePopUI();
        if (Utils.IsInOtherWorld())
            return;

        UIManager.ShowUI(UIInfo.AuctionPanel, delegate(bool bSynnc, object[] vParam)
        {
            CEventManager.Instance.FireEvent<object, EAuctionItemType>(EEventType.Event_JumpWantSaleUIStep0, m_SelectBenYuanItem, EAuctionItemType.Item_BenYuan);
        });
    }

    /// <summary>
    /// Closes the tooltip and both XingHun panels first. The sell request, listing just this guid,
    /// goes out only when a BenYuan is selected.
    /// </summary>
    public void BenYuanSellBtnOnClick(GameObject vObj)
    {
        ClosePopUI();
        UIManager.CloseUI(UIInfo.XingHunLevelUpPanel, true, false, null);
        UIManager.CloseUI(UIInfo.XingHunMainPanel, true, false, null);

        if (m_SelectBenYuanItem != null)
        {
            CG_BenYuanSell_Ask GameMsg = new CG_BenYuanSell_Ask();
            GameMsg.SellList.Add(m_SelectBenYuanItem.Guid);
            NetworkSystem.Instance.SendMessage(GameMsg);
        }
    }

    /// <summary>
    /// Looks up the strengthen step that follows the selected TeZhi item's component. An item
    /// without a table row, or without a matching level row, gives false.
    /// </summary>
    private bool CheckTeZhiQHRedPoint()
    {           
            Tab_XingHunItemBase tabXH = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(m_SelectTeZhiItem.Id);
            if (tabXH == null)
                return false;
            int nUpLv = 0;
            SMDTeZhiStrengthenData dataTeZhi = GameManager.gameManager.PlayerDataPool.XingHunData.GetTeZhiStrengthenDataByComponent(tabXH.Component);
            // A component with no strengthen data is treated as level 0.
            if (dataTeZhi == null)
                nUpLv = 0;
            else
                nUpLv = dataTeZhi.Level;
            // The level table key combines component and level, for example component 3 at level 5
            // gives 3005. This holds only while levels stay below 1000.
            Tab_XingHunTeZhiLevelUp TabTZUp = DataInstance<Tab_XingHunTeZhiLevelUp>.Instance.GetDataById(tabXH.Component * 1000 + nUpLv);
            if (TabTZUp == null)
                return false;
            if (nUpLv < tabXH.MaxLevel)
            {
                if (GameManager.gameManager.PlayerDataPool.XingHunData.TeZhiPoint >= TabTZUp.MoneyCost)
                {
                    return false;
                }
                else
                    return false;
            }
            return false;    
    }
}
