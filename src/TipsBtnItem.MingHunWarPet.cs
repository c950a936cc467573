/*
 * Click handlers for the buttons in an item tip popup. The selected item is held in m_SelectItem
 * or m_SelectTeZhiItem. Many handlers follow one path: pass CheckFunctionOpen, confirm that the
 * item's Tab_CommonItem row and often its Tab_ItemButtonLogic row exist, close the popup with
 * ClosePopUI, then open a target UI. The target UI gets its tab or entry in one of three ways: a
 * value queued with UIManager.AddCacheUIInfoToUI, a static such as DestinyUI.jumpId or
 * WarPetData.CurrentItemId set just before ShowUI, or an event fired from the ShowUI callback.
 * Other handlers are gated by a FunctionOpen bit or a server-time window instead, and show the
 * FunctionCloseTip message when the gate fails.
 */
using Games.Item;
using System;
using UnityEngine;
using Shark;
using Games.GlobeDefine;

/// <summary>
/// 提示框里的按钮
/// </summary>
public partial class TipsBtnItem : ComponentBase
{
    #region/////窃梦

    /// <summary>
    /// 按钮内容为穿戴的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    public void TeZhiEnEquipBtnOnClick(GameObject vObj)
    {
        // The popup is closed first. Then the selected TeZhi item's Guid is passed to XingHunData
        // to equip it. No function-open check or table lookup gates this call.
        ClosePopUI();
        GameManager.gameManager.PlayerDataPool.XingHunData.EquipTeZhiItem(m_SelectTeZhiItem.Guid);
    }

    /// <summary>
    /// 按钮内容为卸下的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    public void TeZhiUnEquipBtnOnClick(GameObject vObj)
    {
        // Same order as the equip handler: close the popup, then ask XingHunData to unequip by the
        // selected item's Guid.
        ClosePopUI();
        GameManager.gameManager.PlayerDataPool.XingHunData.UnEquipTeZhiItem(m_SelectTeZhiItem.Guid);
    }

    /// <summary>
    /// 按钮内容为分解的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    public void TeZhiFenJieBtnOnClick(GameObject vObj)
    {
        // Only opens XingHunFenJieUI. Nothing about the selected item is passed along from here.
        ClosePopUI();
        UIManager.ShowUI(UIInfo.XingHunFenJieUI);
    }

    /// <summary>
    /// 按钮内容为强化的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    public void TeZhiQHBtnOnClick(GameObject vObj)
    {
        ClosePopUI();
        // The lambda reads m_SelectTeZhiItem when ShowUI invokes the callback, not at click time,
        // so it sends whatever the field holds at that moment. Event_InitTeZhiQiangHua is fired
        // only from that callback and never before ShowUI.
        UIManager.ShowUI(UIInfo.XingGeTeZhiQiangHua, (bSync, vParam) =>
                                        {
                                            CEventManager.Instance.FireEvent<SMDTeZhiItem>(EEventType.Event_InitTeZhiQiangHua, m_SelectTeZhiItem);
                                        });
    }

    /// <summary>
    /// 按钮内容为展示的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    public void XingHunZhanSHiBtnOnClick(GameObject vObj)
    {
        // The item id and name are read and sent with the event before any popup is closed.
        // CloseAllPopUI is then followed by this popup's own ClosePopUI.
        CEventManager.Instance.FireEvent(EEventType.Event_ChatShowItem, m_SelectItem.ItemId, m_SelectItem.GetName());
        UIManager.Instance().CloseAllPopUI();
        ClosePopUI();
    }

    /// <summary>
    /// 按钮内容为装备快速替换的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void EquipQuickChangePanelBtnOnClick(GameObject vObj)
    {
        // When CheckFunctionOpen fails, the method returns without closing the popup.
        if (!CheckFunctionOpen())
            return;

        // The Tab_CommonItem row is only checked for existence. If no row matches
        // m_SelectItem.ItemId, the popup stays open and no event is fired.
        Tab_CommonItem resData = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (resData == null)
        {
            return;
        }

        ClosePopUI();

        // Event_UpdateEquipQuickChangeItemUnlock is fired with no argument, so the selected item
        // itself is not passed to listeners.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateEquipQuickChangeItemUnlock);
    }

    /// <summary>
    /// 设置按钮的背景为首按钮样式
    /// </summary>
    public void SetFirstBtnBg()
    {
        // Only the sprite name changes. SetCommonBtnBg swaps it back, so the two can restyle the
        // same button in either order.
        m_Sprite.spriteName = "1_public_Tab_DropDown";
    }

    /// <summary>
    /// 设置按钮的背景为普通按钮样式
    /// </summary>
    public void SetCommonBtnBg()
    {
        m_Sprite.spriteName = "dropdown_tab";
    }

    /// <summary>
    /// 按钮内容为灵纲分解的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnLingGangFenJieBtnClick(GameObject vObj)
    {
        // Every LingGang handler shares this gate. A failed CheckFunctionOpen or a missing
        // Tab_CommonItem row returns early with the popup still open.
        if (!CheckFunctionOpen())
            return;

        Tab_CommonItem resData = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (resData == null)
        {
            return;
        }

        ClosePopUI();

        // The cache value is queued before ShowUI, so it is already in place when StyleSpiritUI is
        // shown. The LingGang handlers differ only in this value: a literal here and in the reset
        // and ZhiXin handlers, an ESpiritStyleUI member in the train and setup handlers, and a
        // table parameter in OnLingGangXuLing.
        UIManager.AddCacheUIInfoToUI(UIInfo.StyleSpiritUI, 21);
        UIManager.ShowUI(UIInfo.StyleSpiritUI);
    }

    /// <summary>
    /// 按钮内容为灵纲培养的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnLingGangTrainBtnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;

        Tab_CommonItem resData = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (resData == null)
        {
            return;
        }

        ClosePopUI();


        // ESSU_DemonTrainer is cast to int to match the plain integers the other LingGang handlers
        // queue.
        UIManager.AddCacheUIInfoToUI(UIInfo.StyleSpiritUI, (int)ESpiritStyleUI.ESSU_DemonTrainer);
        UIManager.ShowUI(UIInfo.StyleSpiritUI);
    }

    /// <summary>
    /// 按钮内容为灵纲装配的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnLingGangSetupBtnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;

        Tab_CommonItem resData = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (resData == null)
        {
            return;
        }

        ClosePopUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.StyleSpiritUI, (int)ESpiritStyleUI.ESSU_YLSet);
        UIManager.ShowUI(UIInfo.StyleSpiritUI);
    }

    /// <summary>
    /// 按钮内容为灵纲技能重置的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnLingGangResetSkillBtnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;

        Tab_CommonItem resData = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (resData == null)
        {
            return;
        }

        ClosePopUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.StyleSpiritUI, 32);
        UIManager.ShowUI(UIInfo.StyleSpiritUI);
    }

    /// <summary>
    /// 按钮内容为灵纲至心的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnLingGangZhiXinBtnClcik(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;
        Tab_CommonItem resData = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (resData == null)
        {
            return;
        }

        ClosePopUI();
        UIManager.AddCacheUIInfoToUI(UIInfo.StyleSpiritUI, 10);
        UIManager.ShowUI(UIInfo.StyleSpiritUI);
    }

    /// <summary>
    /// 按钮内容为灵纲抒灵的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnLingGangXuLing(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;
        Tab_CommonItem resData = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (resData == null)
        {
            return;
        }
        // The button logic row is found through the item's CommonItem tab ItemButtonID, not
        // through resData, so resData above only guards existence.
        Tab_ItemButtonLogic resData1 = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (resData1 == null)
        {
            return;
        }

        ClosePopUI();
        // Unlike the other LingGang handlers, the cached value comes from the first UseParamList
        // entry of the button logic row. For example, a row whose list starts with 7 queues 7 for
        // StyleSpiritUI.
        UIManager.AddCacheUIInfoToUI(UIInfo.StyleSpiritUI, resData1.UseParamList[0]);
        UIManager.ShowUI(UIInfo.StyleSpiritUI);
    }

    /// <summary>
    /// 按钮内容为命魂等级的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnMingHunLevelUItemClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;
        Tab_CommonItem resData = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (resData == null)
        {
            return;
        }
        Tab_ItemButtonLogic resData1 = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (resData1 == null)
        {
            return;
        }
        // selectId starts at -1, but every branch below overwrites it.
        var selectId = -1;
        // Tries up to three consecutive destiny ids, starting at UseParamList[0], and picks the
        // first whose GetNatalChatLevel is below its Tab_DestinyBase MaxLv. For example, with
        // UseParamList[0] = 5, id 5 at MaxLv and id 6 below it, selectId becomes 6.
        if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(resData1.UseParamList[0]) < DataInstance<Tab_DestinyBase>.Instance.GetDataById(resData1.UseParamList[0]).MaxLv)
        {
            selectId = resData1.UseParamList[0];
        }
        else if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(resData1.UseParamList[0] + 1) < DataInstance<Tab_DestinyBase>.Instance.GetDataById(resData1.UseParamList[0] + 1).MaxLv)
        {
            selectId = resData1.UseParamList[0] + 1;
        }
        else if (DataInstance<Tab_DestinyBase>.Instance.GetDataById(resData1.UseParamList[0] + 2) != null && GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(resData1.UseParamList[0] + 2) < DataInstance<Tab_DestinyBase>.Instance.GetDataById(resData1.UseParamList[0] + 2).MaxLv)
        {
            selectId = resData1.UseParamList[0] + 2;
        }
        else
        {
            // When all three ids are at MaxLv, or the third row is absent from Tab_DestinyBase,
            // the first id is used.
            selectId = resData1.UseParamList[0];
        }
        // The chosen id is multiplied by 1000 and given the suffix 1, so id 6 becomes 6001. The
        // ChuiLian handler uses suffix 2 and the PeiYuan handler suffix 3 in the same form.
        selectId = selectId * 1000 + 1;
        ClosePopUI();

        // DestinyUI.jumpId is a static set before ShowUI. The level, ChuiLian, PeiYuan and Zhu
        // handlers set 1, the galaxy handlers set 3 and the spirit handlers set 4.
        DestinyUI.jumpId = 1;
        // selectId is queued only inside the ShowUI callback, unlike the StyleSpiritUI handlers,
        // which queue before ShowUI. The lambda captures the local selectId, which is already
        // final when the callback runs.
        UIManager.ShowUI(UIInfo.MingHunUI, (bn1, p21) =>
        {
            UIManager.AddCacheUIInfoToUI(UIInfo.MingHunUI, selectId);
        });
    }

    /// <summary>
    /// 按钮内容为锤炼的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnChuiLianItemClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;
        Tab_CommonItem resData = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (resData == null)
        {
            return;
        }
        Tab_ItemButtonLogic resData1 = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (resData1 == null)
        {
            return;
        }
        var selectId = -1;
        // Picks the first of up to three consecutive ids for which GetTemperIsMax returns true,
        // testing UseParamList[0], then +1, then +2. Unlike the level handler, this one reads no
        // Tab_DestinyBase row.
        if (GameManager.gameManager.TheDestinyManager.GetTemperIsMax(resData1.UseParamList[0]))
        {
            selectId = resData1.UseParamList[0];
        }
        else if (GameManager.gameManager.TheDestinyManager.GetTemperIsMax(resData1.UseParamList[0] + 1))
        {
            selectId = resData1.UseParamList[0] + 1;
        }
        else if (GameManager.gameManager.TheDestinyManager.GetTemperIsMax(resData1.UseParamList[0] + 2))
        {
            selectId = resData1.UseParamList[0] + 2;
        }
        else
        {
            // If none of the three returns true, the first id is used.
            selectId = resData1.UseParamList[0];
        }
        // Suffix 2 marks this path. With UseParamList[0] = 4 and the second id picked, selectId is
        // 5 * 1000 + 2 = 5002.
        selectId = selectId * 1000 + 2;
        ClosePopUI();

        DestinyUI.jumpId = 1;
        UIManager.ShowUI(UIInfo.MingHunUI, (bn1, p21) =>
        {
            UIManager.AddCacheUIInfoToUI(UIInfo.MingHunUI, selectId);
        });

    }

    /// <summary>
    /// 按钮内容为培元的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnPeiYuanItemClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;
        Tab_CommonItem resData = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (resData == null)
        {
            return;
        }
        Tab_ItemButtonLogic resData1 = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (resData1 == null)
        {
            return;
        }
        var selectId = -1;
        // No choice among neighbouring ids here: the first parameter is used directly, so a
        // parameter of 3 gives 3003.
        selectId = resData1.UseParamList[0];
        selectId = selectId * 1000 + 3;
        ClosePopUI();


        DestinyUI.jumpId = 1;
        UIManager.ShowUI(UIInfo.MingHunUI, (bn1, p21) =>
        {
            UIManager.AddCacheUIInfoToUI(UIInfo.MingHunUI, selectId);
        });
    }

    /// <summary>
    /// 按钮内容为命魂主的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnMingHunZhuItemClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;
        Tab_CommonItem resData = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (resData == null)
        {
            return;
        }
        Tab_ItemButtonLogic resData1 = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (resData1 == null)
        {
            return;
        }
        // No level check: the first parameter always gets suffix 1, so 8 gives 8001.
        var selectId = resData1.UseParamList[0] * 1000 + 1;
        ClosePopUI();

        DestinyUI.jumpId = 1;


        UIManager.ShowUI(UIInfo.MingHunUI, (bn1, p21) =>
        {
            UIManager.AddCacheUIInfoToUI(UIInfo.MingHunUI, selectId);
        });
    }

    /// <summary>
    /// 按钮内容为命魂星河的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnMingHunGalaxyItemClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;
        Tab_CommonItem resData = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (resData == null)
        {
            return;
        }
        Tab_ItemButtonLogic resData1 = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (resData1 == null)
        {
            return;
        }
        // Uses suffix 1, where OnMingYuanGalaxyItemClick uses 3. Both galaxy handlers set jumpId
        // to 3, so only the suffix tells them apart.
        var selectId = resData1.UseParamList[0] * 1000 + 1;
        ClosePopUI();

        DestinyUI.jumpId = 3;
        UIManager.ShowUI(UIInfo.MingHunUI, (bn1, p21) =>
        {
            UIManager.AddCacheUIInfoToUI(UIInfo.MingHunUI, selectId);
        });
    }

    /// <summary>
    /// 按钮内容为命元星河的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnMingYuanGalaxyItemClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;
        Tab_CommonItem resData = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (resData == null)
        {
            return;
        }
        Tab_ItemButtonLogic resData1 = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (resData1 == null)
        {
            return;
        }
        var selectId = resData1.UseParamList[0] * 1000 + 3;
        ClosePopUI();

        DestinyUI.jumpId = 3;
        UIManager.ShowUI(UIInfo.MingHunUI, (bn1, p21) =>
        {
            UIManager.AddCacheUIInfoToUI(UIInfo.MingHunUI, selectId);
        });
    }

    /// <summary>
    /// 按钮内容为命魂器灵的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnMingHunSpiritItemClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;
        Tab_CommonItem resData = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (resData == null)
        {
            return;
        }
        Tab_ItemButtonLogic resData1 = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (resData1 == null)
        {
            return;
        }
        // The spirit pair mirrors the galaxy pair: suffix 1 here and 3 in
        // OnMingYuanSpiritItemClick, with both setting jumpId to 4.
        var selectId = resData1.UseParamList[0] * 1000 + 1;
        ClosePopUI();

        DestinyUI.jumpId = 4;
        UIManager.ShowUI(UIInfo.MingHunUI, (bn1, p21) =>
        {
            UIManager.AddCacheUIInfoToUI(UIInfo.MingHunUI, selectId);
        });
    }

    /// <summary>
    /// 按钮内容为命元器灵的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnMingYuanSpiritItemClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;
        Tab_CommonItem resData = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (resData == null)
        {
            return;
        }
        Tab_ItemButtonLogic resData1 = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (resData1 == null)
        {
            return;
        }
        var selectId = resData1.UseParamList[0] * 1000 + 3;
        ClosePopUI();

        DestinyUI.jumpId = 4;
        UIManager.ShowUI(UIInfo.MingHunUI, (bn1, p21) =>
        {
            UIManager.AddCacheUIInfoToUI(UIInfo.MingHunUI, selectId);
        });
    }

    /// <summary>
    /// 按钮内容为七星坐标的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    public void OpenSevenStarPanel(GameObject go)
    {
        // Gated by the EFO_7Star bit in PlayerDataPool.FunctionOpen instead of CheckFunctionOpen.
        // No table row is checked.
        bool isOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EFO_7Star);
        if (isOpen)
        {
            UIManager.ShowUI(UIInfo.StarStonePanel, (bSucc, param) =>
            {
                // The lambda reads m_SelectItem when the callback runs and sends its CommonItem
                // tab UseParam with Event_RefreshSevenStarSelectBtn.
                CEventManager.Instance.FireEvent(EEventType.Event_RefreshSevenStarSelectBtn, m_SelectItem.GetCommonItemTab.UseParam);
            }
             );
        }
        else
        {
            MessageTipManager.ShowTips(StaticValue.TabLanguage.FunctionCloseTip);
        }

        // ClosePopUI runs on both branches, so the tip closes whether the panel was shown or the
        // closed-function message was.
        ClosePopUI();
    }

    /// <summary>
    /// 按钮内容为幻魔的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    public void OpenHuanMoUI(GameObject go)
    {
        // LingShouChatUI is closed, when GetUIByUIInfo finds it, before the function bit is read.
        // So it closes even when EFO_HuanMo is off and only the message follows.
        var existUi = UIManager.GetUIByUIInfo(UIInfo.LingShouChatUI);
        if (existUi)
        {
            UIManager.CloseUI(UIInfo.LingShouChatUI);
        }
        var open = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EFO_HuanMo);
        if (open)
        {
            // The callback is empty, so nothing is sent to HuanMoUI after ShowUI.
            UIManager.ShowUI(UIInfo.HuanMoUI, (sucess, param) =>
            {

            });
        }
        else
        {
            MessageTipManager.ShowTips(StaticValue.TabLanguage.FunctionCloseTip);
        }
        ClosePopUI();
    }

    /// <summary>
    /// 按钮内容为灵宇的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    public void OpenLingYuUI(GameObject go)
    {
        // Same shape as OpenHuanMoUI, using the EFO_LingYu bit and LingYuUI.
        var existUi = UIManager.GetUIByUIInfo(UIInfo.LingShouChatUI);
        if (existUi)
        {
            UIManager.CloseUI(UIInfo.LingShouChatUI);
        }
        var open = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EFO_LingYu);
        if (open)
        {
            UIManager.ShowUI(UIInfo.LingYuUI, (sucess, param) =>
            {

            });
        }
        else
        {
            MessageTipManager.ShowTips(StaticValue.TabLanguage.FunctionCloseTip);
        }
        ClosePopUI();
    }

    /// <summary>
    /// 按钮内容为龙魂的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    public void OpenLongHunUI(GameObject go)
    {
        // Same shape again, using the EFO_LongHun bit and LongHunUI.
        var existUi = UIManager.GetUIByUIInfo(UIInfo.LingShouChatUI);
        if (existUi)
        {
            UIManager.CloseUI(UIInfo.LingShouChatUI);
        }
        var open = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EFO_LongHun);
        if (open)
        {
            UIManager.ShowUI(UIInfo.LongHunUI, (sucess, param) =>
            {

            });
        }
        else
        {
            MessageTipManager.ShowTips(StaticValue.TabLanguage.FunctionCloseTip);
        }
        ClosePopUI();
    }

    /// <summary>
    /// 按钮内容为熔炼套装的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    public void OpenRongYaoSuitUI(GameObject go)
    {
        // Same shape, using the EFO_RongLian bit and RongYaoSuitUI.
        var existUi = UIManager.GetUIByUIInfo(UIInfo.LingShouChatUI);
        if (existUi)
        {
            UIManager.CloseUI(UIInfo.LingShouChatUI);
        }
        var open = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EFO_RongLian);
        if (open)
        {
            UIManager.ShowUI(UIInfo.RongYaoSuitUI, (sucess, param) =>
            {

            });
        }
        else
        {
            MessageTipManager.ShowTips(StaticValue.TabLanguage.FunctionCloseTip);
        }
        ClosePopUI();
    }

    /// <summary>
    /// 按钮内容为灰烬的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    public void OpenHuiJiUI(GameObject go)
    {
        // Unlike the four handlers above, this one leaves LingShouChatUI alone. Only the EFO_HuiJi
        // bit decides between AiXinHuiJiPanel and the message, and the popup closes either way.
        var open = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EFO_HuiJi);
        if (open)
        {
            UIManager.ShowUI(UIInfo.AiXinHuiJiPanel);
        }
        else
        {
            MessageTipManager.ShowTips(StaticValue.TabLanguage.FunctionCloseTip);
        }
        ClosePopUI();
    }
    /// <summary>
    /// Three gates run in order. A failed CheckFunctionOpen returns with the popup open. A true
    /// Utils.IsInOtherWorld(true, 0) closes the popup and stops. Last comes the card treasure hunt
    /// time window from ServerCfg.
    /// </summary>
    public void CardTreausreCommonClick(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;
        if (Utils.IsInOtherWorld(true, 0))
        {
            ClosePopUI();
            return;
        }
        var curTime = ServerTimeHelper.GetCurDateTime();
        // The window is half-open: a current time equal to CardTreasureHuntStartTime passes, while
        // one equal to CardTreasureHuntEndTime gets the closed message.
        if (curTime >= GameManager.gameManager.ServerCfg.CardTreasureHuntStartTime && curTime < GameManager.gameManager.ServerCfg.CardTreasureHuntEndTime)
        {
            UIManager.ShowUI(UIInfo.AS_FogLandUI);
        }
        else
        {
            MessageTipManager.ShowTips(StaticValue.TabLanguage.FunctionCloseTip);
        }
        // Reached from both branches of the time check, so the popup closes whether or not
        // AS_FogLandUI was shown.
        ClosePopUI();
    }
    /// <summary>
    /// Same gates as CardTreasureCommonClick but with no CheckFunctionOpen call. Only the
    /// IsInOtherWorld result and the FestivalShopStart3 to FestivalShopEnd3 window decide, and that
    /// window is also half-open.
    /// </summary>
    public void CardShopCommonClick(GameObject go)
    {
        if (Utils.IsInOtherWorld(true, 0))
        {
            ClosePopUI();
            return;
        }
        var curTime = ServerTimeHelper.GetCurDateTime();
        if ((curTime >= GameManager.gameManager.ServerCfg.FestivalShopStart3 && curTime < GameManager.gameManager.ServerCfg.FestivalShopEnd3))
        {
            // Event_OpenShop3 is fired from the ShopUI2 ShowUI callback, never before ShowUI.
            UIManager.ShowUI(UIInfo.ShopUI2, (bSync, vParam) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_OpenShop3);
            }
                   );
        }
        else
        {
            MessageTipManager.ShowTips(StaticValue.TabLanguage.FunctionCloseTip);
        }
        ClosePopUI();
    }
    /// <summary>
    /// 按钮内容为信物的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void MarryXinWuBtnOnClick(GameObject vObj)
    {
        // After the function check, both the popup and LingShouChatUI are closed. LingShouChatUI
        // is closed here without first being looked up with GetUIByUIInfo.
        if(!CheckFunctionOpen())
            return;
        ClosePopUI();
        UIManager.CloseUI(UIInfo.LingShouChatUI);
        UIManager.ShowUI(UIInfo.StarStoneDiamond, (bSync, vParam) =>
        {
            // The fixed argument 1 is sent with Event_OnDiamondTabSelect from the StarStoneDiamond
            // ShowUI callback.
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 1);
        });
    }
    /// <summary>
    /// 按钮内容为奇宝道具使用的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnBtnAcWGQiBaoItemUse(GameObject vObj)
    {
        // The order of gates matters. The IsInOtherWorld check and the AcWGQiBao time window both
        // close the popup before returning, while the later CheckFunctionOpen and table checks
        // return with it still open.
        if (Utils.IsInOtherWorld(true, 0))
        {
            ClosePopUI();
            return;
        }
        var curTime = ServerTimeHelper.GetCurDateTime();
        // Passes only when AcWGQiBaoStartTime <= now < AcWGQiBaoEndTime. Outside that window the
        // message is shown and the popup closed.
        if (!(curTime >= GameManager.gameManager.ServerCfg.AcWGQiBaoStartTime && curTime < GameManager.gameManager.ServerCfg.AcWGQiBaoEndTime))
        {
            MessageTipManager.ShowTips(StaticValue.TabLanguage.FunctionCloseTip);
            ClosePopUI();
            return;
        }
        if (!CheckFunctionOpen())
            return;

        Tab_CommonItem temp = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (temp == null)
            return;

        Tab_ItemButtonLogic logic = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (logic == null)
            return;
        ClosePopUI();

        // CG_UpdateWanGuDataHandler.Execute runs after the popup closes and before the
        // EWGGS_Invite state is queued and ReplaceInViteUI is shown.
        CG_UpdateWanGuDataHandler.Execute();

        UIManager.AddCacheUIInfoToUI(UIInfo.ReplaceInViteUI, (int)EWanGuGiftState.EWGGS_Invite);
        UIManager.ShowUI(UIInfo.ReplaceInViteUI);
    }

    /// <summary>
    /// 按钮内容为战宠升级的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnBtnAcWarPetLevelUp(GameObject vObj)
    {
        // The seven WarPet handlers share one gate: CheckFunctionOpen, then the Tab_CommonItem and
        // Tab_ItemButtonLogic rows. Each failure returns with the popup open, and neither row is
        // used after the check.
        if (!CheckFunctionOpen())
            return;

        Tab_CommonItem temp = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (temp == null)
            return;

        Tab_ItemButtonLogic logic = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (logic == null)
            return;

        ClosePopUI();

        // Queues the WPTT_Attr tab before showing WarPetMainUI. The decompose handler queues the
        // same tab and then opens a selection panel on top.
        UIManager.AddCacheUIInfoToUI(UIInfo.WarPetMainUI, (int)EWarPetTabType.WPTT_Attr);
        UIManager.ShowUI(UIInfo.WarPetMainUI);
    }

    /// <summary>
    /// 按钮内容为战宠天赐的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnBtnAcWarPetTianFu(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;

        Tab_CommonItem temp = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (temp == null)
            return;

        Tab_ItemButtonLogic logic = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (logic == null)
            return;



        ClosePopUI();

        UIManager.AddCacheUIInfoToUI(UIInfo.WarPetMainUI, (int)EWarPetTabType.WPTT_Dispose);
        // Queues WPTT_Dispose like OnBtnAcWarPetSkill, and also fires Event_ShowTianFuTab from the
        // WarPetMainUI callback. That event is the only difference between the two handlers.
        UIManager.ShowUI(UIInfo.WarPetMainUI, (bSync, vParam) => { CEventManager.Instance.FireEvent(EEventType.Event_ShowTianFuTab); });
    }

    /// <summary>
    /// 按钮内容为战宠技能的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnBtnAcWarPetSkill(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;

        Tab_CommonItem temp = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (temp == null)
            return;

        Tab_ItemButtonLogic logic = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (logic == null)
            return;

        ClosePopUI();

        UIManager.AddCacheUIInfoToUI(UIInfo.WarPetMainUI, (int)EWarPetTabType.WPTT_Dispose);
        UIManager.ShowUI(UIInfo.WarPetMainUI);
    }

    /// <summary>
    /// 按钮内容为战宠分解的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnBtnAcWarPetDecomposes(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;

        Tab_CommonItem temp = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (temp == null)
            return;

        Tab_ItemButtonLogic logic = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (logic == null)
            return;

        ClosePopUI();

        UIManager.AddCacheUIInfoToUI(UIInfo.WarPetMainUI, (int)EWarPetTabType.WPTT_Attr);
        // WarPetDecomposeSelect is shown from inside the WarPetMainUI callback, so it is requested
        // only after the main UI's ShowUI calls back.
        UIManager.ShowUI(UIInfo.WarPetMainUI, (bSync, vParam) =>
        {
            UIManager.ShowUI(UIInfo.WarPetDecomposeSelect);
        }
               );
    }

    /// <summary>
    /// 按钮内容为战宠变异的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnBtnAcWarPetEvolve(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;

        Tab_CommonItem temp = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (temp == null)
            return;

        Tab_ItemButtonLogic logic = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (logic == null)
            return;

        ClosePopUI();

        // Queues WPTT_LingYang. The empty callback adds nothing beyond a plain ShowUI.
        UIManager.AddCacheUIInfoToUI(UIInfo.WarPetMainUI, (int)EWarPetTabType.WPTT_LingYang);
        UIManager.ShowUI(UIInfo.WarPetMainUI, (bSync, vParam) => { });
    }

    /// <summary>
    /// 按钮内容为战术升级的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnBtnAcWarPetTacticalLevelUp(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;

        Tab_CommonItem temp = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (temp == null)
            return;

        Tab_ItemButtonLogic logic = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (logic == null)
            return;


        ClosePopUI();



        // Queues WPTT_CombatDirector. OnBtnAcWarPetTacticalLanWei queues the same tab and differs
        // only in setting CombatPetTacticalLogic.ShowLockItemPanel first.
        UIManager.AddCacheUIInfoToUI(UIInfo.WarPetMainUI, (int)EWarPetTabType.WPTT_CombatDirector);
        UIManager.ShowUI(UIInfo.WarPetMainUI, (bSync, vParam) => { });
    }

    /// <summary>
    /// 按钮内容为战术栏位的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnBtnAcWarPetTacticalLanWei(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;

        Tab_CommonItem temp = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (temp == null)
            return;

        Tab_ItemButtonLogic logic = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.ItemButtonID);
        if (logic == null)
            return;

        ClosePopUI();



        // The static flag is set before the tab is queued and before ShowUI runs, so it already
        // holds true when WarPetMainUI is shown.
        CombatPetTacticalLogic.ShowLockItemPanel = true;
        UIManager.AddCacheUIInfoToUI(UIInfo.WarPetMainUI, (int)EWarPetTabType.WPTT_CombatDirector);
        UIManager.ShowUI(UIInfo.WarPetMainUI, (bSync, vParam) => { });
    }

    /// <summary>
    /// 按钮内容为战宠星愈的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnBtnWarPetCompoundClick_0(GameObject vObj)
    {
        // The five compound handlers differ only in the value, 0 to 4, written to
        // WarPetData.CurrentItemId. None of them checks the item tables.
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();

        // CurrentItemId is written after ClosePopUI and before ShowUI, so it is set by the time
        // BlastPage is shown. The callback then fires Event_SetDiamondCompoundPanelActiveTab with
        // the WarPetCompound panel type.
        GameManager.gameManager.PlayerDataPool.WarPetData.CurrentItemId = 0;
        UIManager.ShowUI(UIInfo.BlastPage, (bSync, vPavam) =>
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, (int)EDiamondCompoundPanelType.WarPetCompound);
        }
        );
    }

    /// <summary>
    /// 按钮内容为战宠星韵的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnBtnWarPetCompoundClick_1(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();

        // Same as OnBtnWarPetCompoundClick_0, but with CurrentItemId 1.
        GameManager.gameManager.PlayerDataPool.WarPetData.CurrentItemId = 1;
        UIManager.ShowUI(UIInfo.BlastPage, (bSync, vPavam) =>
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, (int)EDiamondCompoundPanelType.WarPetCompound);
        }
      );
    }


    /// <summary>
    /// 按钮内容为战宠星魄的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnBtnWarPetCompoundClick_2(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();
        // Same flow, with CurrentItemId 2.
        GameManager.gameManager.PlayerDataPool.WarPetData.CurrentItemId = 2;
        UIManager.ShowUI(UIInfo.BlastPage, (bSync, vPavam) =>
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, (int)EDiamondCompoundPanelType.WarPetCompound);
        }
      );
    }


    /// <summary>
    /// 按钮内容为战宠星纹的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnBtnWarPetCompoundClick_3(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();
        // Same flow, with CurrentItemId 3.
        GameManager.gameManager.PlayerDataPool.WarPetData.CurrentItemId = 3;
        UIManager.ShowUI(UIInfo.BlastPage, (bSync, vPavam) =>
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, (int)EDiamondCompoundPanelType.WarPetCompound);
        }
      );
    }


    /// <summary>
    /// 按钮内容为战宠星环的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnBtnWarPetCompoundClick_4(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();
        // Same flow, with CurrentItemId 4.
        GameManager.gameManager.PlayerDataPool.WarPetData.CurrentItemId = 4;
        UIManager.ShowUI(UIInfo.BlastPage, (bSync, vPavam) =>
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, (int)EDiamondCompoundPanelType.WarPetCompound);
        }
      );
    }

    /// <summary>
    /// 按钮内容为战宠星际升级的时候点击事件
    /// </summary>
    /// <param name="vObj"></param>
    void OnBtnWarPetStarUpgradeClick(GameObject vObj)
    {
        // Only CheckFunctionOpen gates this handler; no table rows are read.
        if (!CheckFunctionOpen())
            return;

        ClosePopUI();

        // The opening is a chain. First WarPetMainUI is shown on its WPTT_Level tab. Its callback
        // shows ComatPetStarUpgradePanel, and that panel's callback fires
        // Event_OpenComatPetStarUpgradePanel, so each step starts only from the previous ShowUI
        // callback.
        UIManager.AddCacheUIInfoToUI(UIInfo.WarPetMainUI, (int)EWarPetTabType.WPTT_Level);
        UIManager.ShowUI(UIInfo.WarPetMainUI, (bSync, vParam) =>
         {
             UIManager.ShowUI(UIInfo.ComatPetStarUpgradePanel, (bSync2, vParam2) =>
             {
                 CEventManager.Instance.FireEvent(EEventType.Event_OpenComatPetStarUpgradePanel);
             }
  );
         }
        );
    }
    #endregion
}
