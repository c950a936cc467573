/*
 * Lists the rewards of a gift pack as a scrollable column of SelectGiftItemNew rows. Init, fired
 * by Event_InitSelectGiftPanel with the pack item id, sets the title and reuses or creates one row
 * per reward whose id is not negative and whose count is positive. It then hides the rows left
 * over from a longer earlier list and lays out the grid and scroll again. The amount is chosen in
 * SelectGiftsNumTip, which a row opens. On Event_UpdateSelectGiftNum this view closes once the
 * backpack holds none of the pack.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 选择礼包（类似于开宝箱）界面
/// </summary>
public class SelectGiftsPanelNew : ComponentBase
{
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private UnityEngine.GameObject m_ItemObj;
    private UILabel m_TopName;
    private Shark.Tab_BagTreasure vCurTab;

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_InitSelectGiftPanel, Init);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSelectGiftNum, UpdateNum);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_InitSelectGiftPanel, Init);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSelectGiftNum, UpdateNum);
    }
    public override void Awake()
    {
        base.Awake();
        InitInspector();
        OnEnable();
    }

    private void InitInspector()
    {
        var uiAttributeList = GetAttrList();
        List<GameObject> goList = uiAttributeList.m_lstGameObj;
        m_ScrollView = goList[0].GetComponent<UIScrollView>();
        m_Grid = goList[1].GetComponent<UIGrid>();
        m_ItemObj = goList[2];

        List<UILabel> UiLabelList = uiAttributeList.m_lstLabel;
        m_TopName = UiLabelList[0];

        List<UIButton> UiButtonList = uiAttributeList.m_lstUIButton;
        UiButtonList[0].onClick.Add(new EventDelegate(OnClickClose));
    }

    // 刷新数据
    public void Init(int nItemId)
    {
        var itemData = Shark.DataInstance<Shark.Tab_CommonItem>.Instance.GetDataById(nItemId);
        if (null == itemData) {
            return;
        }

        m_TopName.text = itemData.Name;
        vCurTab = Shark.DataInstance<Shark.Tab_BagTreasure>.Instance.GetDataById(nItemId);
        // Other bag types keep the new title but leave the previous rows as they were.
        if (null == vCurTab || vCurTab.BagType != (int)mDBBagType.DBBagType_Item)
            return;
        int index = 0;
        UnityEngine.GameObject TempItem;
        for (int i = 0; i < vCurTab.ItemList.Count; i++)
        {
            int itemId = vCurTab.ItemList[i];
            // ItemNumList is read at the same position as ItemList. For ItemList [101, -1, 205]
            // with positive counts, only two rows are shown, with indexes 0 and 1.
            int itemNum = vCurTab.ItemNumList[i];
            if (itemId < 0 || itemNum <= 0)
                continue;
            // Rows are reused by index, which counts only valid rewards and is
            // what the server receives as Param.
            TempItem = UITool.GetOrCreateGo(index, m_Grid.transform, m_ItemObj);
            SelectGiftItemNew comp = CheckAndAddComp<SelectGiftItemNew>(TempItem);
            comp.OnInitData(vCurTab, itemId, itemNum, index);
            index++;
        }
        // Rows from position index onward are hidden, so a reused grid shows only this pack's
        // rewards.
        UITool.SetChildActiveFalse(index, m_Grid.transform);
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }

    private void UpdateNum()
    {
        if (null == vCurTab)
            return;
        // Only a count of zero or less closes the view; any other count leaves the rows untouched.
        int nMaxTimes = (null != vCurTab && vCurTab.BagType == (int)mDBBagType.DBBagType_Item) ? GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vCurTab.ID) : 1;
        if (nMaxTimes <= 0)
            OnClickClose();
    }

    private void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundType.CloseButton);
        UIManager.CloseUI((int)EUI.SelectGiftsPanelNew);
    }
}
