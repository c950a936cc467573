/*
 * Binds the single action button of an item tip popup (m_Btn with its label m_Lab) to a handler
 * chosen by an item, equipment or warehouse button type, and holds many of those handlers. For the
 * types they handle, the Init methods set the label from the client string dictionary and replace
 * the button's onClick. The selection fields (m_SelectItem, m_SelectBenYuanItem) are read later by
 * handlers and red-point checks, so they must be set first. Most handlers close the popup and then
 * open another UI, or send a server request built from m_SelectItem.ItemGuid. Shop jumps are gated
 * by server-config time windows, and job-change handlers by the last digit of ChangeJobId.
 */
using Games.Item;
using ILRuntime.Runtime;
using Newtonsoft.Json;
using Shark;
using System;
using UnityEngine;
using UnityEngine.UI;



/// <summary>
/// 长按显示说明的结构
/// </summary>
public partial class TipsBtnItem : ComponentBase
{
    #region 按钮功能

    /// <summary>
    /// The jump is allowed only while server time lies in the half-open window
    /// [MiJuanShopStartTime, MiJuanShopEndTime), so it is refused at exactly the end time. Outside
    /// the window, tip 1671001 is shown and the popup stays open, because the return comes before
    /// CloseUI.
    /// </summary>
    private void JumpToMiJuan(GameObject go)
    {
        ServerConfig tServerCfg = GameManager.gameManager.ServerCfg;
        DateTime tCurTime = ServerTimeHelper.GetCurDateTime();
        if (tCurTime < tServerCfg.MiJuanShopStartTime || tCurTime >= tServerCfg.MiJuanShopEndTime)
        {
            MessageTipManager.ShowTips(1671001);
            return;
        }

        UIManager.CloseUI(UIInfo.TipsBtnItem);
        // The tab key is cached for RenRenShangDian before ShowUI is called, so it is already in
        // place when the shop is shown.
        UIManager.AddCacheUIInfoToUI(UIInfo.RenRenShangDian, (int)ERenRenShangDianTabKey.MiJuan);
        UIManager.ShowUI(UIInfo.RenRenShangDian);
    }

    /// <summary>
    /// Same gate and flow as JumpToMiJuan, but using the MiBao shop window and the MiBao tab.
    /// </summary>
    private void JumpToMiBao(GameObject go)
    {
        ServerConfig tServerCfg = GameManager.gameManager.ServerCfg;
        DateTime tCurTime = ServerTimeHelper.GetCurDateTime();
        if (tCurTime < tServerCfg.MiBaoShopStartTime || tCurTime >= tServerCfg.MiBaoShopEndTime)
        {
            MessageTipManager.ShowTips(1671001);
            return;
        }

        UIManager.CloseUI(UIInfo.TipsBtnItem);
        UIManager.AddCacheUIInfoToUI(UIInfo.RenRenShangDian, (int)ERenRenShangDianTabKey.MiBao);
        UIManager.ShowUI(UIInfo.RenRenShangDian);
    }

    /// <summary>
    /// Same time gate on the QiYuanBaoGe window. Unlike the other jumps, it caches no tab before
    /// opening ActivityFuliBussiness.
    /// </summary>
    private void JumpToQiYuanBaoGe(GameObject go)
    {
        ServerConfig tServerCfg = GameManager.gameManager.ServerCfg;
        DateTime tCurTime = ServerTimeHelper.GetCurDateTime();
        if (tCurTime < tServerCfg.QiYuanBaoGeStartTime || tCurTime >= tServerCfg.QiYuanBaoGeEndTime)
        {
            MessageTipManager.ShowTips(1671001);
            return;
        }

        UIManager.CloseUI(UIInfo.TipsBtnItem);
        UIManager.ShowUI(UIInfo.ActivityFuliBussiness);
    }

    private void JumpToXinWuDuiHuan(GameObject go)
    {
        ServerConfig tServerCfg = GameManager.gameManager.ServerCfg;
        DateTime tCurTime = ServerTimeHelper.GetCurDateTime();
        if (tCurTime < tServerCfg.XinWuExchangeStartTime || tCurTime >= tServerCfg.XinWuExchangeEndTime)
        {
            MessageTipManager.ShowTips(1671001);
            return;
        }

        UIManager.CloseUI(UIInfo.TipsBtnItem);
        // Caches the XinWuExchange business type for ActivityFuliBussiness before showing it. The
        // gate above checks the XinWuExchange window, not a shop window.
        UIManager.AddCacheUIInfoToUI(UIInfo.ActivityFuliBussiness, (int)EActivityFuliBusinessType.XinWuExchange);
        UIManager.ShowUI(UIInfo.ActivityFuliBussiness);
    }
    #endregion

    /// <summary>
    /// Seventh job change needs a stage digit (ChangeJobId % 10) of at least 6 and level 690 or
    /// more. E.g. 1006 at level 700 opens ChangeJob7 if EFO_SevenChange is open, otherwise tip
    /// 37020. 1007 gives tip 98245 because stage 7 is done. 1005, or level 689, gives 37020. Every
    /// branch closes the popup.
    /// </summary>
    private void ChangeJob7BtnOnClick(GameObject go)
    {
        if (GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 >= 6
            && GameManager.gameManager.PlayerDataPool.AttrData.Level >= 690)
        {
            if (GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 >= 7)
            {
                UIManager.CloseUI(UIInfo.TipsBtnItem);
                MessageTipManager.ShowTips(98245);
                return;
            }
            UIManager.CloseUI(UIInfo.TipsBtnItem);
            if (CheckFunctionOpen(EFunctionOpen.EFO_SevenChange))
            {
                UIManager.ShowUI(UIInfo.ChangeJob7);
            }
            else
            {
                MessageTipManager.ShowTips(37020);
            }
        }
        else
        {
            UIManager.CloseUI(UIInfo.TipsBtnItem);
            MessageTipManager.ShowTips(37020);
        }

    }

    /// <summary>
    /// Sets up the button for one left-side action on a general item tip. Each case assigns onClick
    /// rather than adding to it, so the previous handler is replaced. A type with no case leaves
    /// both label and handler as they were. Several labels share a handler: the JuHun compose, pro
    /// compose, ShengLing and QiHun cases all go to OnComposeJuHunBtnClick.
    /// </summary>
    public void InitItemBtnList(EItemLeftBtnType tType)
    {
        switch (tType)
        {
            case EItemLeftBtnType.Type_QianHua:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662152);//强化
                UIEventListener.Get(m_Btn.gameObject).onClick = QiangHuaBtnOnClick;
                break;
            case EItemLeftBtnType.Type_XiangQian:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662153);//镶嵌
                UIEventListener.Get(m_Btn.gameObject).onClick = XiangQianBtnOnClick;
                break;
            case EItemLeftBtnType.Type_QiLing:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662154);//器灵
                UIEventListener.Get(m_Btn.gameObject).onClick = QiLingBtnOnClick;
                break;
            case EItemLeftBtnType.Type_XiLian:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662155);//洗练
                UIEventListener.Get(m_Btn.gameObject).onClick = XiLianBtnOnClick;
                break;
            case EItemLeftBtnType.Type_Sell:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662127);//出售
                UIEventListener.Get(m_Btn.gameObject).onClick = SellBtnOnClick;
                break;
            case EItemLeftBtnType.Type_Abandon:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662130);//丢弃
                UIEventListener.Get(m_Btn.gameObject).onClick = AbandonBtnOnClick;
                break;
            case EItemLeftBtnType.Type_Auction:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662129);//拍卖
                UIEventListener.Get(m_Btn.gameObject).onClick = AuctionBtnOnClick;
                break;
            case EItemLeftBtnType.Type_BatchUsed:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662131);//批量使用
                UIEventListener.Get(m_Btn.gameObject).onClick = BatchUsedBtnOnClick;
                break;
            case EItemLeftBtnType.Type_ItemXiangQian:
                m_Lab.text =StrDictionary.GetClientDictionaryString(1662153);//镶嵌
                UIEventListener.Get(m_Btn.gameObject).onClick = ItemXiangQianBtnOnClick;
                break;
            case EItemLeftBtnType.Type_Split:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662128);//拆分
                UIEventListener.Get(m_Btn.gameObject).onClick = SplitBtnOnClick;
                break;
            case EItemLeftBtnType.Type_JuHunDecompose:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662133);//分解
                UIEventListener.Get(m_Btn.gameObject).onClick = OnDecomposeJuHunBtnClick;
                break;
            case EItemLeftBtnType.Type_JuHunCompose:
                // This compose label uses id 1672029, while the pro-compose case uses 1662135.
                // Both reach OnComposeJuHunBtnClick, so only the label tells them apart.
                m_Lab.text = StrDictionary.GetClientDictionaryString(1672029);
                UIEventListener.Get(m_Btn.gameObject).onClick = OnComposeJuHunBtnClick;
                break;
            case EItemLeftBtnType.Type_JuHunProCompose:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662135);
                UIEventListener.Get(m_Btn.gameObject).onClick = OnComposeJuHunBtnClick;
                break;
            case EItemLeftBtnType.Type_JuHunUnEquip:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662137);//卸下
                UIEventListener.Get(m_Btn.gameObject).onClick = OnUnEquipJuHunBtnClick;
                break;
            case EItemLeftBtnType.Type_JuHunEquip:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662158);//装备
                UIEventListener.Get(m_Btn.gameObject).onClick = OnEquipJuHunBtnClick;
                break;
            case EItemLeftBtnType.Type_JuHunSplit:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662138);//拆解
                UIEventListener.Get(m_Btn.gameObject).onClick = OnSplitJuHunBtnClick;
                break;
            case EItemLeftBtnType.Type_JuHunLevelUp:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662157);//升级
                UIEventListener.Get(m_Btn.gameObject).onClick = OnLevelUpJuHunBtnClick;
                break;
            case EItemLeftBtnType.Type_BenYuanQH:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662152);//强化
                UIEventListener.Get(m_Btn.gameObject).onClick = BenYuanQHBtnOnClick;
                break;
            case EItemLeftBtnType.Type_BenYuanAuction:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662129);//拍卖
                UIEventListener.Get(m_Btn.gameObject).onClick = BenYuanAuctionBtnOnClick;
                break;
            case EItemLeftBtnType.Type_BenYuanSJ:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662156);//升阶
                UIEventListener.Get(m_Btn.gameObject).onClick = BenYuanSJBtnOnClick;
                // The red point is lit when IsItemMaxLevel is true for m_SelectBenYuanItem, so
                // that field must be set before this call. When no red point object is assigned,
                // the check is skipped.
                if (m_RedPointObj != null)
                {
                    if (GameManager.gameManager.PlayerDataPool.BenYuanData.IsItemMaxLevel(m_SelectBenYuanItem))
                    {
                        m_RedPointObj.SetActive(true);
                    }
                    else
                    {
                        m_RedPointObj.SetActive(false);
                    }
                }
                break;
            case EItemLeftBtnType.Type_JieYuanQH:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662152);//强化
                UIEventListener.Get(m_Btn.gameObject).onClick = JieYuanQHBtnOnClick;
                break;
            case EItemLeftBtnType.Type_JieYuanAuction:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662129);//拍卖
                UIEventListener.Get(m_Btn.gameObject).onClick = JieYuanAuctionBtnOnClick;
                break;
            case EItemLeftBtnType.Type_JieYuanEquip:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662151);//穿戴
                UIEventListener.Get(m_Btn.gameObject).onClick = JieYuanEnEquipBtnOnClick;
                break;
            case EItemLeftBtnType.Type_JieYuanUnEquip:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662137);//卸下
                UIEventListener.Get(m_Btn.gameObject).onClick = JieYuanUnEquipBtnOnClick;
                break;
            case EItemLeftBtnType.Type_JieYuanFenJie:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662133);//分解
                UIEventListener.Get(m_Btn.gameObject).onClick = JieYuanFenJieBtnOnClick;
                break;
            case EItemLeftBtnType.Type_JuHunShengLingCompose:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1672082);//升灵
                UIEventListener.Get(m_Btn.gameObject).onClick = OnComposeJuHunBtnClick;
                break;
            case EItemLeftBtnType.Type_JuHunQiHun:
                m_Lab.text = StrDictionary.GetClientDictionaryString(85025);//起魂
                UIEventListener.Get(m_Btn.gameObject).onClick = OnComposeJuHunBtnClick;
                break;
            case EItemLeftBtnType.Type_BenYuanSell:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662127);//出售
                UIEventListener.Get(m_Btn.gameObject).onClick = BenYuanSellBtnOnClick;
                break;
            case EItemLeftBtnType.Type_ShowRuneLevelUpPanel:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662157);//升级
                UIEventListener.Get(m_Btn.gameObject).onClick = ShowRuneLevelUpPanel;
                {
                    // The rune is looked up by the selected item's guid. A negative index counts
                    // as not found, and the red point is then left in its previous state.
                    Int32 listIndex = GameManager.gameManager.PlayerDataPool.RuneData.GetIndexBylGuid(m_SelectItem.ItemGuid);
                    if (listIndex >= 0)
                    {
                        // The red point shows whether the rune at that index can level up.
                        m_RedPointObj.SetActive(GameManager.gameManager.PlayerDataPool.RuneData.CanLevelUp(listIndex));
                    }
                }
                break;
            case EItemLeftBtnType.Type_RuneDemount:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662137);//卸下
                UIEventListener.Get(m_Btn.gameObject).onClick = DemountRune;
                break;
            case EItemLeftBtnType.Type_SpecialRuneDemount:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662137);//卸下
                UIEventListener.Get(m_Btn.gameObject).onClick = DemountSpecialRune;
                break;
            case EItemLeftBtnType.Type_ShowRuneJieUpPanel:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662156);//升阶

                UIEventListener.Get(m_Btn.gameObject).onClick = ShowRuneJieUpPanel;
                {
                    // Same lookup as the level-up case, but here the red point shows CanJieUp for
                    // that index.
                    Int32 listIndex = GameManager.gameManager.PlayerDataPool.RuneData.GetIndexBylGuid(m_SelectItem.ItemGuid);
                    if (listIndex >= 0)
                    {
                        m_RedPointObj.SetActive(GameManager.gameManager.PlayerDataPool.RuneData.CanJieUp(listIndex));
                    }
                }
                break;
            case EItemLeftBtnType.Type_EquipRune:
                 m_Lab.text = StrDictionary.GetClientDictionaryString(1662153);//镶嵌

                UIEventListener.Get(m_Btn.gameObject).onClick = ShowRuneEquip;
                break;
            case EItemLeftBtnType.Type_BaoShiHeCheng:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662132);//合成
                UIEventListener.Get(m_Btn.gameObject).onClick = BaoSheHeChengBtnOnClick;
                break;
            case EItemLeftBtnType.Type_ShenShouEquip:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662151);//穿戴
                UIEventListener.Get(m_Btn.gameObject).onClick = ShenShouEnEquipedBtnOnClick;
                break;
            case EItemLeftBtnType.Type_ShenShouUnEquip:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662137);//卸下
                UIEventListener.Get(m_Btn.gameObject).onClick = ShenShouUnEquipedBtnOnClick;
                break;
            case EItemLeftBtnType.Type_ShenShouQH:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662152);//强化
                UIEventListener.Get(m_Btn.gameObject).onClick = ShenShouQHBtnOnClick;
                break;
            case EItemLeftBtnType.Type_ShenShouSell:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662127);//出售
                UIEventListener.Get(m_Btn.gameObject).onClick = ShenShouSellBtnOnClick;
                break;
            case EItemLeftBtnType.Type_ShenShouAbandon:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662130);//丢弃
                UIEventListener.Get(m_Btn.gameObject).onClick = ShenShouAbandonBtnOnClick;
                break;
            case EItemLeftBtnType.Type_ZhanJiaEquip:
                // The ZhanJia cases take labels from their own string ids (1150017 to 1150022 and
                // 60000043/60000044), not the ids reused by the other equip, unequip and sell
                // cases.
                m_Lab.text = StrDictionary.GetClientDictionaryString(1150018);//装备
                UIEventListener.Get(m_Btn.gameObject).onClick = ZhanJiaEquipedBtnOnClick;
                break;
            case EItemLeftBtnType.Type_ZhanJiaUnEquip:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1150019);//卸下
                UIEventListener.Get(m_Btn.gameObject).onClick = ZhanJiaUnEquipedBtnOnClick;
                break;
            case EItemLeftBtnType.Type_ZhanJiaTrain:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1150020);//培养
                UIEventListener.Get(m_Btn.gameObject).onClick = ZhanJiaTrainBtnOnClick;
                break;
            case EItemLeftBtnType.Type_ZhanJiaOpenHistroy:
                m_Lab.text = StrDictionary.GetClientDictionaryString(60000043);//开启战历
                UIEventListener.Get(m_Btn.gameObject).onClick = ZhanJiaHistroyBtnOnClick;
                break;
            case EItemLeftBtnType.Type_ZhanJiaSell:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1150017);//出售
                UIEventListener.Get(m_Btn.gameObject).onClick = ZhanJiaSellBtnOnClick;
                break;
            case EItemLeftBtnType.Type_ZhanJiaAddHistroy:
                UIEventListener.Get(m_Btn.gameObject).onClick = ZhanJiaAddHistoryBtnOnClick;
                m_Lab.text = StrDictionary.GetClientDictionaryString(1150022);//添加战历
                break;
            case EItemLeftBtnType.Type_ZhanJiaRemoveHistroy:
                UIEventListener.Get(m_Btn.gameObject).onClick = ZhanJiaRemoveHistoryBtnOnClick;
                m_Lab.text = StrDictionary.GetClientDictionaryString(60000044);//移除战历
                break;
            case EItemLeftBtnType.Type_ZhanJiaDecompose:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1150021);//分解
                UIEventListener.Get(m_Btn.gameObject).onClick = ZhanJiaDecomposeBtnOnClick;
                break;
            case EItemLeftBtnType.Type_WarPetEquip:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662151);//穿戴
                UIEventListener.Get(m_Btn.gameObject).onClick = WarPetEquipedBtnOnClick;
                break;
            case EItemLeftBtnType.Type_WarPetUnEquip:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662137);//卸下
                UIEventListener.Get(m_Btn.gameObject).onClick = WarPetUnEquipedBtnOnClick;
                break;
            // The WarPet strengthen and star-upgrade cases use ids 30010006 and 30010007 rather
            // than 1662152 and 1662156, which the other strengthen and upgrade cases use.
            case EItemLeftBtnType.Type_WarPetEquipStrengthen:
                m_Lab.text = StrDictionary.GetClientDictionaryString(30010006);//强化
                UIEventListener.Get(m_Btn.gameObject).onClick = WarPetEquipedStrengthenBtnOnClick;
                break;
            case EItemLeftBtnType.Type_WarPetEquipStarUpgrade:
                m_Lab.text = StrDictionary.GetClientDictionaryString(30010007);//升阶
                UIEventListener.Get(m_Btn.gameObject).onClick = WarPetEquipedStarUpgradeBtnOnClick;
                break;
        }

    }

    /// <summary>
    /// Equipment-tip version of the button setup. It handles a smaller set of shared types plus
    /// EquipSplit, EquipDisplay, ShouHuUnDress and EquipStepUpChaiJie, which InitItemBtnList has no
    /// case for. The shared types get the same label and handler pairs as in InitItemBtnList. Any
    /// other type leaves the button unchanged.
    /// </summary>
    public void InitEquipBtnList(EItemLeftBtnType tType)
    {
        switch (tType)
        {
            case EItemLeftBtnType.Type_Sell:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662127);//出售
                UIEventListener.Get(m_Btn.gameObject).onClick = SellBtnOnClick;
                break;
            case EItemLeftBtnType.Type_Abandon:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662130);//丢弃
                UIEventListener.Get(m_Btn.gameObject).onClick = AbandonBtnOnClick;
                break;
            case EItemLeftBtnType.Type_Auction:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662129);//拍卖
                UIEventListener.Get(m_Btn.gameObject).onClick = AuctionBtnOnClick;
                break;
            case EItemLeftBtnType.Type_EquipSplit:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662138);//拆解
                UIEventListener.Get(m_Btn.gameObject).onClick = EquipSplitBtnOnClick;
                break;

            case EItemLeftBtnType.Type_QianHua:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662152);//强化
                UIEventListener.Get(m_Btn.gameObject).onClick = QiangHuaBtnOnClick;
                break;
            case EItemLeftBtnType.Type_XiangQian:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662153);//镶嵌
                UIEventListener.Get(m_Btn.gameObject).onClick = XiangQianBtnOnClick;
                break;
            case EItemLeftBtnType.Type_QiLing:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662154);//器灵
                UIEventListener.Get(m_Btn.gameObject).onClick = QiLingBtnOnClick;
                break;
            case EItemLeftBtnType.Type_XiLian:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662155);//洗练
                UIEventListener.Get(m_Btn.gameObject).onClick = XiLianBtnOnClick;
                break;
            case EItemLeftBtnType.Type_EquipDisplay:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662149);//展示
                UIEventListener.Get(m_Btn.gameObject).onClick = DisplayOnClick;
                break;

            case EItemLeftBtnType.Type_ShouHuUnDress:
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662137);//卸下 
                UIEventListener.Get(m_Btn.gameObject).onClick = UnDressBtnOnClick;
                break;

            case EItemLeftBtnType.Type_EquipStepUpChaiJie:
                // This split label uses string 4759, not the 1662138 used by Type_EquipSplit. Each
                // goes to its own handler.
                m_Lab.text = StrDictionary.GetClientDictionaryString(4759);//拆解
                UIEventListener.Get(m_Btn.gameObject).onClick = EquipStepUpChaiJieBtnOnClick;
                break;
        }

    }
    /// <summary>
    /// Warehouse version: labels are set through UIManager.SetLabel instead of m_Lab.text. Three
    /// types share label 1662134 but reach different handlers: JuBaoGetOutItemBtnClick,
    /// GetOutItemBtnClick and OnRemoveWarehouseBtnClick. A type with no case leaves the button
    /// unchanged.
    /// </summary>
    public void InitWarehouseBtn(WarehouseBtnType tType)
    {
        switch (tType)
        {
            case WarehouseBtnType.ID_FuDaiWarehouse_GetOut:
                UIManager.SetLabel(m_Lab, StrDictionary.GetClientDictionaryString(1662134));//移出
                UIEventListener.Get(m_Btn.gameObject).onClick = JuBaoGetOutItemBtnClick;
                break;
            case WarehouseBtnType.ID_Warehouse_GetOut:
                UIManager.SetLabel(m_Lab, StrDictionary.GetClientDictionaryString(1662134));//移出
                UIEventListener.Get(m_Btn.gameObject).onClick = GetOutItemBtnClick;
                break;
            case WarehouseBtnType.ID_Warehouse_OnDonation:
                UIManager.SetLabel(m_Lab, StrDictionary.GetClientDictionaryString(1662140));//捐赠
                UIEventListener.Get(m_Btn.gameObject).onClick = OnDonationBtnClick;
                break;
            case WarehouseBtnType.ID_Warehouse_OnExchange:
                UIManager.SetLabel(m_Lab, StrDictionary.GetClientDictionaryString(1662141));//兑换
                UIEventListener.Get(m_Btn.gameObject).onClick = OnExchangeBtnClick;
                break;
            case WarehouseBtnType.ID_Warehouse_OnAdd:
                UIManager.SetLabel(m_Lab, StrDictionary.GetClientDictionaryString(1662142));//放入
                UIEventListener.Get(m_Btn.gameObject).onClick = OnAddWarehouseBtnClick;
                break;
            case WarehouseBtnType.ID_Warehouse_OnRemove:
                UIManager.SetLabel(m_Lab, StrDictionary.GetClientDictionaryString(1662134));//移出
                UIEventListener.Get(m_Btn.gameObject).onClick = OnRemoveWarehouseBtnClick;
                break;
        }
    }

    /// <summary>
    /// Chooses the first button on an equipment tip and stores vCItem in m_SelectItem for the
    /// handler. Checks run in this order: collection mode wins. Next, a compoundable ClassID 6 item
    /// with the EFO_JewelCompose bit set gets the inlay button and returns early. Then an expired
    /// item gets renew. Otherwise the wear label is used.
    /// </summary>
    public void InitFirstEquipBtn(CItem vCItem, bool isCollect = false)
    {
        m_SelectItem = vCItem;

        if (isCollect)
        {
            InitCollectEquipBtn(vCItem);
        }
        else
        {
            //检测是否为可合成的宝石
            if (vCItem.GetCommonItemTab.ClassID == 6 && vCItem.GetCommonItemTab.CanCompound)
            {
                // If the EFO_JewelCompose bit is not set, the item falls through to the renew and
                // wear checks below like any other equipment.
                if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,
                    (Int32)EFunctionOpen.EFO_JewelCompose))
                {
                    m_Lab.text = StrDictionary.GetClientDictionaryString(1662153);//镶嵌
                    UIEventListener.Get(m_Btn.gameObject).onClick = ItemXiangQianBtnOnClick;
                    return;
                }
            }

            // An ActiveTime of -1 skips the expiry check. Any other value earlier than the current
            // server time counts as expired: ActiveTime 1000 with server time 1001 gives the renew
            // button.
            if (vCItem.ActiveTime != -1 && vCItem.ActiveTime < ServerTimeHelper.CurServerTime)
            {
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662150);//续费
                UIEventListener.Get(m_Btn.gameObject).onClick = RenewBtnOnClick;
            }
            else
            {
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662151);//穿

                // The label is the wear string either way; only the handler depends on this check.
                // MenPai plus ProcessingChangeJobLevel must reach MenPaiRequire. E.g. 2 + 1
                // against a requirement of 3 wires DressBtnOnClick, while against 4 it wires
                // PromptOnClick.
                if (Singleton<ObjManager>.GetInstance().MainPlayer.MenPai + GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel >= vCItem.GetCommonItemTab.MenPaiRequire)
                {
                    UIEventListener.Get(m_Btn.gameObject).onClick = DressBtnOnClick;
                }
                else
                {
                    UIEventListener.Get(m_Btn.gameObject).onClick = PromptOnClick;
                }
            }
        }
    }
    /// <summary>
    /// 装备收藏
    /// </summary>
    void InitCollectEquipBtn(CItem vCItem)
    {
        m_SelectItem = vCItem;
        m_Lab.text = StrDictionary.GetClientDictionaryString(7260);//取消收藏
        // In collection mode the button offers only this action, whatever the item's expiry or
        // requirement state.
        UIEventListener.Get(m_Btn.gameObject).onClick = EquipCollectBtnOnClick;
    }


    private void InitEquip(int eType)
    {


    }


    /// <summary>
    /// Replaces the button's current handler with OnClick. The label is not touched.
    /// </summary>
    private void SetItemUsedBtn(UIEventListener.VoidDelegate OnClick)
    {
        UIEventListener.Get(m_Btn.gameObject).onClick = OnClick;
    }

    /// <summary>
    /// An m_StrId of -1 means there is no dictionary id, and m_Message is shown as is. With an id,
    /// a null or empty m_Message shows that id's tip directly. A non-empty one is passed with the
    /// id to GetClientDictionaryString, and the resulting string is shown.
    /// </summary>
    private void TipBtnOnClick(GameObject go)
    {
        if (m_StrId != -1)
        {
            if (string.IsNullOrEmpty(m_Message))
            {
                MessageTipManager.ShowTips(m_StrId);
            }
            else
            {
                var str = StrDictionary.GetClientDictionaryString(m_StrId, m_Message);
                MessageTipManager.ShowTips(str);
            }
        }
        else
        {
            MessageTipManager.ShowTips(m_Message);
        }
    }

    void ShowArtifactUI(GameObject go)
    {
        // The popup is closed before the table lookup. An ItemId with no Tab_CommonItem row
        // therefore closes the popup without opening ArtifactUI.
        ClosePopUI();
        Tab_CommonItem tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (tabItem == null)
        {
            return;
        }
        UIManager.ShowUI(UIInfo.ArtifactUI);
    }


    // 聚宝福袋仓库：取出选中的奖励（领取动作带 -1 为全部领取，带物品 guid 为领取这一件）
    private void JuBaoGetOutItemBtnClick(GameObject go)
    {
        // With no selection, nothing is sent and the popup stays open. All six warehouse handlers
        // below start with this same guard.
        if (m_SelectItem == null) return;
        CG_JuBaoFuDaiLottery_Ask ask = new CG_JuBaoFuDaiLottery_Ask();
        ask.Action = (int)JUBAOLOTTERY.JUBAOLOTTERY_ACTION_GETALLPRIZE;
        ask.Param = (int)m_SelectItem.ItemGuid;
        NetworkSystem.Instance.SendMessage(ask);
        // The popup is closed right after sending, without waiting for the server's reply.
        ClosePopUI();
    }

    // 宝物仓库：取出选中的物品（Type 1 取一件，Type 2 全部取出）
    private void GetOutItemBtnClick(GameObject go)
    {
        if (m_SelectItem == null) return;
        CG_OutTreasureWarehouse_Ask ask = new CG_OutTreasureWarehouse_Ask();
        ask.Type = 1;
        ask.GuidId = m_SelectItem.ItemGuid;
        NetworkSystem.Instance.SendMessage(ask);
        ClosePopUI();
    }

    // 帮会仓库：捐赠背包中的物品
    private void OnDonationBtnClick(GameObject go)
    {
        if (m_SelectItem == null) return;
        CG_DonationToGuildWarehouse_Ask ask = new CG_DonationToGuildWarehouse_Ask();
        ask.ItemGuid = m_SelectItem.ItemGuid;
        NetworkSystem.Instance.SendMessage(ask);
        ClosePopUI();
    }

    // 帮会仓库：兑换一件仓库中的物品
    private void OnExchangeBtnClick(GameObject go)
    {
        if (m_SelectItem == null) return;
        CG_ExchangeItemFromGuildWarehouse_Ask ask = new CG_ExchangeItemFromGuildWarehouse_Ask();
        // The item guid is sent in the EquipItemId field of the request.
        ask.EquipItemId = m_SelectItem.ItemGuid;
        ask.ItemNum = 1;
        NetworkSystem.Instance.SendMessage(ask);
        ClosePopUI();
    }

    // 仓库：放入选中的物品
    private void OnAddWarehouseBtnClick(GameObject go)
    {
        if (m_SelectItem == null) return;
        CG_RequestAddItemToWarehouse ask = new CG_RequestAddItemToWarehouse();
        ask.ItemGuid = m_SelectItem.ItemGuid;
        NetworkSystem.Instance.SendMessage(ask);
        ClosePopUI();
    }

    // 仓库：移出选中的物品
    private void OnRemoveWarehouseBtnClick(GameObject go)
    {
        if (m_SelectItem == null) return;
        CG_RequestDeleteItemFromWarehouse ask = new CG_RequestDeleteItemFromWarehouse();
        ask.ItemGuid = m_SelectItem.ItemGuid;
        NetworkSystem.Instance.SendMessage(ask);
        ClosePopUI();
    }

    // 直达面板：打开道具使用参数 UseParamList[0] 指定的界面
    private void OpenUIBtnOnClick(GameObject go)
    {
        // If CheckFunctionOpen fails, the return comes before ClosePopUI, so the popup stays open.
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();
        // The first entry of m_CommonData.UseParamList is used directly as the UI id to show.
        UIManager.ShowUI(m_CommonData.UseParamList[0]);
    }

    // 坐骑道具：打开兽灵界面（92），第一页
    private void PetBtnOnClick(GameObject go)
    {
        // As in OpenUIBtnOnClick, a failed function check returns before ClosePopUI and keeps the
        // popup open.
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();
        UIManager.ShowUI(UIInfo.PetUI, (bSync, vParam) =>
        {
            // The event is fired with 0 from ShowUI's callback, so it runs once the pet UI show
            // call reports back rather than before it.
            CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, 0);
        });
    }

    /// <summary>Job-change item: opens the job-change screen (the screen of the main UI's job-change button).</summary>
    private void ChangJobBtnOnClick(GameObject go)
    {
        OpenChangeJobScreen(0);
    }

    /// <summary>Fifth job-change item: opens the job-change screen unless stage 5 is done already.</summary>
    private void ChangeJob5BtnOnClick(GameObject go)
    {
        // E.g. ChangeJobId 1004 opens the screen, while 1005 or 1006 gives tip 98245.
        OpenChangeJobScreen(5);
    }

    /// <summary>Sixth job-change item: opens the job-change screen unless stage 6 is done already.</summary>
    private void ChangeJob6BtnOnClick(GameObject go)
    {
        OpenChangeJobScreen(6);
    }

    /// <summary>
    /// The stage is the last digit of ChangeJobId (e.g. 1005 is stage 5); a stage already reached
    /// gets tip 98245, as for the seventh change. 0 opens the screen in any case.
    /// </summary>
    private void OpenChangeJobScreen(int nStage)
    {
        // The popup is closed first, so it is gone on both the refusal path and the open path.
        UIManager.CloseUI(UIInfo.TipsBtnItem);
        // The stage check applies only when nStage is above 0. With nStage 6, ChangeJobId 1006 and
        // 1007 are refused and 1005 goes on.
        if (nStage > 0 && GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 >= nStage)
        {
            MessageTipManager.ShowTips(98245);
            return;
        }
        // Tab 0 is cached for PlayerDiamond before ShowUI, and the callback fires
        // Event_OnDiamondTabSelect with the same index 0 after the screen is shown.
        UIManager.AddCacheUIInfoToUI((int)EUIID.PlayerDiamond, 0);
        UIManager.ShowUI((int)EUIID.PlayerDiamond, (bSucc, param) =>
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 0);
        });
    }
}
