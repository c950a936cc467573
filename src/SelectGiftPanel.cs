/*
 * Lets the player open a gift pack and choose one of its rewards. On Event_InitSelectGiftPanel,
 * Init reads the item name and the pack's Tab_BagTreasure row, then InitItem clones one template
 * per positive reward id into one of two grids. A reward counts as selected when its "SelectIcon"
 * child is active, and OnClickItem leaves only the clicked one's icon on. The count to open runs
 * from 1 to the number of this pack in the backpack, kept in step across the +/- buttons, the
 * slider and the label. OnClickOpen sends the pack ID, the grid position of the selected reward
 * and the count in a CG_BagTreasure_Ask, then closes the view.
 */
using UnityEngine;
using System.Collections.Generic;
using Games;
using Games.Item;
using Shark;

/// <summary>
/// 选择礼包（类似于开宝箱）界面
/// </summary>
public class SelectGiftPanel : ComponentBase
{
    /// <summary>
    /// These public fields are overwritten from the attribute list in InitInspector, so values set
    /// on the component don't survive Awake.
    /// </summary>
    public UIGrid m_Grid;
    public UIGrid m_Grid_2;
    public GameObject m_ItemRoot;
    public UILabel m_TopName;
    public GameObject m_CommonItem;

    Tab_BagTreasure vCurTab;
    UICommonTitle m_title;
    /// <summary>
    /// The common-item control whose custom highlight is on; OnClickComItem turns it off before
    /// moving the highlight to another control.
    /// </summary>
    UIItemCtrl m_SelectCtrl;
    UISlider m_SliderBar;
    UILabel m_LabSelectNum;
    //最终赠送道具数量
    int nNowTimes;

    //最大可选数量
    int nMaxTimes;

    private int m_BitNum = 0;
    /// <summary>
    /// Chooses m_Grid_2 over m_Grid. It is set in Init and read by InitItem, OnClickItem and
    /// OnClickOpen, so all three look at the same grid.
    /// </summary>
    private bool bShowGrid2 = false;

    public override void OnEnable()
    {
        // Init takes the pack's item id; SelectGiftsPanelNew.Init also listens to this event.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_InitSelectGiftPanel, Init);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_InitSelectGiftPanel, Init);
    }
    public override void Awake()
    {
        base.Awake();
        m_BitNum = Utils.GetBitNumOfItemShowTypeList( (int)EUIItemShowType.Quantity );
        InitInspector();
        OnEnable();
    }
    void InitInspector() {
        AttributeList mAttrList = GetAttrList();
        List<GameObject> gameObjectList = mAttrList.m_lstGameObj;
        m_Grid = gameObjectList[0].GetComponent<UIGrid>();
        m_Grid_2 = gameObjectList[1].GetComponent<UIGrid>();
        m_ItemRoot = gameObjectList[2];
        m_CommonItem = gameObjectList[3];
        m_title = CheckAndAddComp<UICommonTitle>(gameObjectList[4]);
        m_title.Init((int)EUI.SelectGiftPanel, true, false,
            MONEYTYPE.MONEYTYPE_GOLDEN, MONEYTYPE.MONEYTYPE_TIAN_DI_CAI,
            MONEYTYPE.MONEYTYPE_WINE, MONEYTYPE.ENERGY);

        List<UILabel> uiLabelList = mAttrList.m_lstLabel;
        m_TopName = uiLabelList[0];
        m_SliderBar = gameObjectList[5].GetComponent<UISlider>();
        m_LabSelectNum = uiLabelList[1];

        List<UIButton> uiButtonList = mAttrList.m_lstUIButton;
        uiButtonList[0].onClick.Add(new EventDelegate(OnClickOpen));
        uiButtonList[1].onClick.Add(new EventDelegate(OnBtnAdd));
        uiButtonList[2].onClick.Add(new EventDelegate(OnBtnSub));
        // The slider's onChange runs OnBtnSlider, which turns the bar position back into a count;
        // UpdateSlierLabel maps the count onto the bar.
        m_SliderBar.onChange.Add(new EventDelegate(OnBtnSlider));
    }

    // 刷新数据
    public void Init(int nItemId)
    {
        Tab_CommonItem itemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
        // An unknown item id returns before anything is touched, so the previous pack's title,
        // grids and count stay in place.
        if (null == itemData) {
            return;
        }

        m_TopName.text = itemData.Name;
        Tab_BagTreasure BagTreasureData = DataInstance<Tab_BagTreasure>.Instance.GetDataById(nItemId);
        vCurTab = BagTreasureData;
        // Both grids are hidden first and only an item-type pack gets one shown again by InitItem,
        // so other bag types show no rewards.
        m_Grid_2.gameObject.SetActive(false);
        m_Grid.gameObject.SetActive(false);
        if (null != BagTreasureData && BagTreasureData.BagType == (int)mDBBagType.DBBagType_Item) {

            int nCount = 0;
            // Only positive ids count. For ItemList [101, 0, 205, 306, 407], nCount is 4, which is
            // above 3, so the second grid is used; three or fewer rewards use the first grid.
            for (int i = 0; i < BagTreasureData.ItemList.Count; i++) {
                if (BagTreasureData.ItemList[i] > 0) nCount++;
            }
            if (nCount > 3) {
                bShowGrid2 = true;
            }
            else {
                bShowGrid2 = false;
            }
            InitItem(BagTreasureData);
        }

        // The upper limit is how many of this pack the backpack holds, or 1 for other bag types or
        // a missing row. The count restarts at 1 every time Init runs.
        nMaxTimes = (null != vCurTab && vCurTab.BagType == (int)mDBBagType.DBBagType_Item) ? GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId) : 1; ;
        nNowTimes = 1;
        UpdateSlierLabel();

        //设置当前拥有可使用的节点数量
        m_SliderBar.numberOfSteps = nMaxTimes;
    }

    //刷新道具显示
    private void InitItem(Tab_BagTreasure vTab) {
        // Templates are cloned from m_ItemRoot's children: child 0 for common items, 1 Shenshou, 2
        // BenYuan, 3 JieYuan, 4 Gushen.
        var vGrid = bShowGrid2 ? m_Grid_2 : m_Grid;
        vGrid.gameObject.SetActive(true);
        Transform tr = m_ItemRoot.transform;
        for (int i = 0; i < vTab.ItemList.Count; i++) {
            if (vTab.ItemList[i] > 0) {
                var nType = ItemTool.GetItemClass(vTab.ItemList[i]);
                GameObject vItem = null;
                switch (nType) {
                    case EItemClass.Shenshou:
                        vItem = tr.GetChild(1).gameObject;
                        break;
                    case EItemClass.BenYuan:
                        vItem = tr.GetChild(2).gameObject;
                        break;
                    case EItemClass.JieYuan:
                        vItem = tr.GetChild(3).gameObject;
                        break;
                    case EItemClass.Gushen:
                        vItem = m_ItemRoot.transform.GetChild(4).gameObject;
                        break;
                    default:
                        vItem = tr.GetChild(0).gameObject;
                        break;
                }
                // NGUITools.AddChild instantiates the template under the grid. Each clone is named
                // after its item id, and OnClickItem later finds the clone by that name.
                GameObject TempItem = NGUITools.AddChild(vGrid.gameObject, vItem);
                TempItem.SetActive(true);
                switch (nType)
                {
                    case EItemClass.Shenshou:
                        TempItem.name = vTab.ItemList[i].ToString();
                        var vShenShouItemCtrl = CheckAndAddComp<ShenShouItemCtrl>(TempItem);
                        vShenShouItemCtrl.SetItem(vTab.ItemList[i]);
                        vShenShouItemCtrl.SetBtnOnClickSelect(OnShenShouBtnClick);
                        break;
                    case EItemClass.BenYuan:
                        TempItem.name = vTab.ItemList[i].ToString();
                        var vBenYuanItemCtrl = CheckAndAddComp<BenYuanItemCtrl>(TempItem);
                        vBenYuanItemCtrl.ChangeItem(vTab.ItemList[i]);
                        vBenYuanItemCtrl.SetButtonOnBtnOnClic();
                        break;
                    case EItemClass.JieYuan:
                        TempItem.name = vTab.ItemList[i].ToString();
                        var vJieYuanItemCtrl = CheckAndAddComp<JieYuanItemCtrl>(TempItem);
                        vJieYuanItemCtrl.ChangeItem(vTab.ItemList[i], true);
                        break;
                    case EItemClass.Gushen:
                        TempItem.name = vTab.ItemList[i].ToString();
                        var vGuShenItemCtrl = CheckAndAddComp<GuShenItemCtrl>(TempItem);
                        vGuShenItemCtrl.SetBtnOnClickSelect(OnGuShenBtnClick);
                        vGuShenItemCtrl.ChangeItem(vTab.ItemList[i]);
                        vGuShenItemCtrl.IsShowBtn(false);
                        break;
                    default:
                        TempItem.name = vTab.ItemList[i].ToString();
                        Games.Item.CItem CItem = new Games.Item.CItem();
                        CItem.ItemId = vTab.ItemList[i];
                        // ItemNumList is read at the same index as ItemList, so the two lists are
                        // expected to line up.
                        CItem.ItemCount = vTab.ItemNumList[i];
                        var vUIItemCtrl = CheckAndAddComp<UIItemCtrl>(TempItem);
                        vUIItemCtrl.ChangeItem(CItem, m_BitNum);
                        vUIItemCtrl.ClearButtonClick();
                        // A reward starts highlighted and becomes m_SelectCtrl only when it is a
                        // common item at list position 0; i counts list positions, not shown
                        // rewards.
                        if (i == 0) {
                            vUIItemCtrl.SetCustomSelect(true);
                            m_SelectCtrl = vUIItemCtrl;
                        }
                        // This assignment replaces the listener rather than adding one, so a click
                        // on a common reward goes only to OnClickComItem.
                        UIEventListener.Get(vUIItemCtrl.gameObject).onClick = OnClickComItem;
                        break;
                }
            }
        }

        //默认选择上人物
        if (vTab.ItemList.Count > 0) {
            if (ItemTool.GetItemClass(vTab.ItemList[0]) == EItemClass.Shenshou) {
                if (bShowGrid2) {
                    OnClickItem(m_Grid_2.GetChild(0).gameObject);
                }
                else {
                    OnClickItem(m_Grid.GetChild(0).gameObject);
                }
            }

        }
    }

    public void OnClickClose() {
        UIManager.CloseUI((int)EUI.SelectGiftPanel);
    }

    /// <summary>
    /// Moves the icon first and clears the stored GuShenItemCtrl. It then moves the custom
    /// highlight from m_SelectCtrl to this item's control before running that control's click
    /// action.
    /// </summary>
    public void OnClickComItem(GameObject go) {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundType.OrdinaryButton);
        OnClickItem(go);
        GameManager.gameManager.PlayerDataPool.GuShenItemCtrl = null;
        var vCom = CheckAndAddComp<UIItemCtrl>(go);
        if (null == vCom) {
            return;
        }
        if (m_SelectCtrl != vCom) {
            if (null != m_SelectCtrl) {
                m_SelectCtrl.SetCustomSelect(false);
            }
            m_SelectCtrl = vCom;
            m_SelectCtrl.SetCustomSelect(true);
        }
        m_SelectCtrl.BtnOnClickNoneBtnAndNoneGetPath();
    }

    private void OnShenShouBtnClick(GameObject go) {
        OnClickItem(go);
        var vShenShouItemCtrl = CheckAndAddComp<ShenShouItemCtrl>(go);
        vShenShouItemCtrl.NoSMDBtnOnClick(go);
    }
    private void OnGuShenBtnClick(GameObject go)
    {
        // Forgets the highlighted common item, so the next OnClickComItem only turns a highlight
        // on and doesn't turn an earlier one off.
        m_SelectCtrl = null;
        OnClickItem(go);
        var vGuShenItemCtrl = CheckAndAddComp<GuShenItemCtrl>(go);
        vGuShenItemCtrl.OnBtnOnClick();
    }
    /// <summary>
    /// Every grid child is expected to have a child named SelectIcon. The clicked one is looked up
    /// by go.name plus "/SelectIcon" under the grid, so with two rewards of the same id the lookup
    /// finds the first child by that name.
    /// </summary>
    public void OnClickItem(GameObject go) {
        if (bShowGrid2) {
            for (int i = 0; i < m_Grid_2.GetChildList().Count; i++) {
                m_Grid_2.GetChildList()[i].transform.Find("SelectIcon").gameObject.SetActive(false);
            }
            m_Grid_2.transform.Find(go.name + "/SelectIcon").gameObject.SetActive(true);
        }
        else {
            for (int i = 0; i < m_Grid.GetChildList().Count; i++) {
                m_Grid.GetChildList()[i].transform.Find("SelectIcon").gameObject.SetActive(false);
            }
            m_Grid.transform.Find(go.name + "/SelectIcon").gameObject.SetActive(true);
        }
    }

    //请求赠送
    public void OnClickOpen() {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundType.OrdinaryButton);
        // Expects a successful Init, since vCurTab.ID is read directly.
        CG_BagTreasure_Ask info = new CG_BagTreasure_Ask();
        info.ItemId = vCurTab.ID;
        // Param is the position, within the shown grid's child list, of the first child whose
        // SelectIcon is active.
        if (bShowGrid2)
        {
            for (int i = 0; i < m_Grid_2.GetChildList().Count; i++)
            {
                if (m_Grid_2.GetChildList()[i].transform.Find("SelectIcon").gameObject.activeSelf)
                {
                    info.Param = i;
                    break;
                }
            }
        }
        else {
            for (int i = 0; i < m_Grid.GetChildList().Count; i++)
            {
                if (m_Grid.GetChildList()[i].transform.Find("SelectIcon").gameObject.activeSelf)
                {
                    info.Param = i;
                    break;
                }
            }
        }
        info.ItemNum = nNowTimes;
        NetworkSystem.Instance.SendMessage(info);

        // The view closes right after sending, without waiting for a reply.
        OnClickClose();
    }
    private void OnBtnAdd() {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundType.Accumulate);
        // Add and subtract keep the count within 1..nMaxTimes, rewriting bar and label on each
        // step, and show a tip instead of changing the count at either limit.
        if (nNowTimes < nMaxTimes)
        {
            nNowTimes++;
            UpdateSlierLabel();
        }
        else MessageTipManager.ShowTips(130002);
    }

    private void OnBtnSub() {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundType.Accumulate);
        if (nNowTimes > 1)
        {
            nNowTimes--;
            UpdateSlierLabel();
        }
        else MessageTipManager.ShowTips(130001);
    }

    //拖动滑动条
    private void OnBtnSlider() {
        if (m_SliderBar != null)
        {
            // With one pack the bar is pinned to the end, and with two it snaps to either end.
            // Mathf.RoundToInt rounds 0.5 to the even 0, so a bar left at 0.5 would otherwise give
            // a count of 1, not 2.
            if (nMaxTimes == 1)
            {
                m_SliderBar.value = 1;
            }
            else if (nMaxTimes == 2) {
                if (m_SliderBar.value >= 0.5f && m_SliderBar.value != 1)
                {
                    m_SliderBar.value = 1;
                }
                if (m_SliderBar.value < 0.5f && m_SliderBar.value != 0)
                {
                    m_SliderBar.value = 0;
                }
            }

            // Maps the bar position back to a count: with nMaxTimes 5, a value of 0.5 gives
            // RoundToInt(2) + 1 = 3.
            int num = Mathf.RoundToInt(m_SliderBar.value * (nMaxTimes - 1)) + 1;
            // The upper clamp runs last, so when nMaxTimes is 0 the count ends at 0.
            if (num < 1) num = 1;
            if (num > nMaxTimes) num = nMaxTimes;
            nNowTimes = num;
            m_LabSelectNum.text = nNowTimes.ToString();
        }
    }

    private void UpdateSlierLabel() {
        if (nMaxTimes == 1)
        {
            m_SliderBar.value = 1;
        }
        else {
            // The inverse of the slider mapping: nNowTimes 3 of nMaxTimes 5 puts the bar at 2 / 4
            // = 0.5. A single pack pins the bar at 1 instead of dividing by zero.
            m_SliderBar.value = (nNowTimes - 1) / (float)(nMaxTimes - 1);
        }
        m_LabSelectNum.text = nNowTimes.ToString();
    }
}
