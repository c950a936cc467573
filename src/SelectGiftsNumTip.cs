/*
 * Shows one chosen reward of a gift pack and lets the player pick how many packs to open for it.
 * Init arrives through Event_InitSelectGiftNumTip with the pack item id and a reward index, fills
 * one template under m_ItemRootTr and sets the count range from the backpack. The count is held in
 * nNowTimes between 1 and nMaxTimes and kept in step across the +/- buttons, the slider and the
 * label. The get button sends a CG_BagTreasure_Ask with the index as Param and leaves the view
 * open. On Event_UpdateSelectGiftNum, UpdateNum reads the backpack again and either resets the
 * count or closes the view when none remain.
 */
using System.Collections.Generic;
using UnityEngine;
using Games;
using Games.Item;
using Shark;
public class SelectGiftsNumTip : ComponentBase
{
    private Transform m_ItemRootTr;
    private UICommonTitle m_title;
    private UISlider m_SliderBar;
    private UILabel m_LabSelectNum;

    private Shark.Tab_BagTreasure vCurTab;
    //最终赠送道具数量
    int nNowTimes;
    /// <summary>
    /// How many of the pack the backpack holds, or 1 for other bag types.
    /// </summary>
    int nMaxTimes;
    /// <summary>
    /// Position of the shown reward in ItemList and ItemNumList; it is also the value sent as
    /// Param.
    /// </summary>
    int nIndex;
    public override void OnEnable()
    {
        // Init takes the pack item id and reward index that SelectGiftItemNew's get button fires.
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_InitSelectGiftNumTip, Init);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSelectGiftNum, UpdateNum);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_InitSelectGiftNumTip, Init);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSelectGiftNum, UpdateNum);
    }
    private int m_BitNum = 0;
    public override void Awake()
    {
        base.Awake();
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)EUIItemShowType.Quantity);
        InitInspector();
        OnEnable();
    }
    private void InitInspector()
    {
        AttributeList mAttrList = GetAttrList();
        List<GameObject> gameObjectList = mAttrList.m_lstGameObj;

        // Slot 2 holds the templates: child 0 common, 1 Shenshou, 2 BenYuan, 3 JieYuan, 4 Gushen.
        m_ItemRootTr = gameObjectList[2].transform;

        m_title = CheckAndAddComp<UICommonTitle>(gameObjectList[4]);
        m_title.Init((int)EUI.SelectGiftsNumTip, true, false,
            MONEYTYPE.MONEYTYPE_GOLDEN, MONEYTYPE.MONEYTYPE_TIAN_DI_CAI,
            MONEYTYPE.MONEYTYPE_WINE, MONEYTYPE.ENERGY);

        m_SliderBar = gameObjectList[5].GetComponent<UISlider>();
        m_LabSelectNum = mAttrList.m_lstLabel[1];

        List<UIButton> uiButtonList = mAttrList.m_lstUIButton;
        uiButtonList[0].onClick.Add(new EventDelegate(OnGetBtnClick));
        uiButtonList[1].onClick.Add(new EventDelegate(OnBtnAdd));
        uiButtonList[2].onClick.Add(new EventDelegate(OnBtnSub));
        m_SliderBar.onChange.Add(new EventDelegate(OnBtnSlider));
    }

    // 刷新数据
    private void Init(int nItemId, int index)
    {
        Tab_CommonItem itemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
        if (null == itemData)
        {
            return;
        }
        // An id with no Tab_BagTreasure row also stops Init, so the previous index, limit and
        // count stay in place.
        vCurTab = DataInstance<Tab_BagTreasure>.Instance.GetDataById(nItemId);
        if (null == vCurTab)
            return;
        nIndex = index;
        // The range is reset on each Init: the count goes back to 1, the limit is read from the
        // backpack, and numberOfSteps is set to the limit after the bar value.
        nMaxTimes = (null != vCurTab && vCurTab.BagType == (int)mDBBagType.DBBagType_Item) ? GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId) : 1; ;
        nNowTimes = 1;
        InitItem();
        UpdateSlierLabel();
        m_SliderBar.numberOfSteps = nMaxTimes;
    }

    //刷新道具显示
    private void InitItem()
    {
        if (null == vCurTab)
            return;
        int itemId = 0;
        int itemNum = 0;
        //刷新显示
        if (vCurTab.ItemList.Count > nIndex)
        {
            itemId = vCurTab.ItemList[nIndex];
            itemNum = vCurTab.ItemNumList[nIndex];
        }
        // Id 0 passes this check, but a count of 0 or less stops it. An entry of -1 in ItemList,
        // or 0 in ItemNumList, at nIndex leaves the templates as they were.
        if (itemId < 0 || itemNum <= 0)
            return;
        var nType = ItemTool.GetItemClass(itemId);
        GameObject vItem = null;
        switch (nType)
        {
            case EItemClass.Shenshou:
                vItem = m_ItemRootTr.GetChild(1).gameObject;
                var vShenShouItemCtrl = CheckAndAddComp<ShenShouItemCtrl>(vItem);
                vShenShouItemCtrl.SetItem(itemId);
                vShenShouItemCtrl.SetBtnOnClickSelect(OnShenShouBtnClick);
                break;
            case EItemClass.BenYuan:
                vItem = m_ItemRootTr.GetChild(2).gameObject;
                var vBenYuanItemCtrl = CheckAndAddComp<BenYuanItemCtrl>(vItem);
                vBenYuanItemCtrl.ChangeItem(itemId);
                vBenYuanItemCtrl.SetButtonOnBtnOnClic();
                break;
            case EItemClass.JieYuan:
                vItem = m_ItemRootTr.GetChild(3).gameObject;
                var vJieYuanItemCtrl = CheckAndAddComp<JieYuanItemCtrl>(vItem);
                vJieYuanItemCtrl.ChangeItem(itemId, true);
                break;
            case EItemClass.Gushen:
                vItem = m_ItemRootTr.GetChild(4).gameObject;
                var vGuShenItemCtrl = CheckAndAddComp<GuShenItemCtrl>(vItem);
                vGuShenItemCtrl.SetBtnOnClickSelect(OnGuShenBtnClick);
                vGuShenItemCtrl.ChangeItem(itemId);
                vGuShenItemCtrl.IsShowBtn(false);
                break;
            default:
                vItem = m_ItemRootTr.GetChild(0).gameObject;
                Games.Item.CItem CItem = new Games.Item.CItem();
                CItem.ItemId = itemId;
                CItem.ItemCount = itemNum;
                var vUIItemCtrl = CheckAndAddComp<UIItemCtrl>(vItem);
                vUIItemCtrl.ChangeItem(CItem, m_BitNum);
                vUIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                break;
        }
        vItem.SetActive(true);
        vItem.name = itemId.ToString();
    }

    private void UpdateNum()
    {
        if (null == vCurTab)
            return;
        // On Event_UpdateSelectGiftNum the limit is read again. Once the backpack holds none of
        // the pack the view closes; otherwise the count restarts at 1.
        nMaxTimes = (null != vCurTab && vCurTab.BagType == (int)mDBBagType.DBBagType_Item) ? GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vCurTab.ID) : 1;
        if (nMaxTimes <= 0)
            OnClickClose();
        else
        {
            nNowTimes = 1;
            UpdateSlierLabel();
            m_SliderBar.numberOfSteps = nMaxTimes;
        }
    }

    private void OnShenShouBtnClick(GameObject go)
    {
        var vShenShouItemCtrl = CheckAndAddComp<ShenShouItemCtrl>(go);
        vShenShouItemCtrl.NoSMDBtnOnClick(go);
    }
    private void OnGuShenBtnClick(GameObject go)
    {
        var vGuShenItemCtrl = CheckAndAddComp<GuShenItemCtrl>(go);
        vGuShenItemCtrl.OnBtnOnClick();
    }

    private void OnBtnAdd()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundType.Accumulate);
        if (nNowTimes < nMaxTimes)
        {
            nNowTimes++;
            UpdateSlierLabel();
        }
        else MessageTipManager.ShowTips(130002);
    }

    private void OnBtnSub()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundType.Accumulate);
        if (nNowTimes > 1)
        {
            nNowTimes--;
            UpdateSlierLabel();
        }
        else MessageTipManager.ShowTips(130001);
    }

    //拖动滑动条
    private void OnBtnSlider()
    {
        if (m_SliderBar != null)
        {
            // A limit of 2 snaps the bar to an end, since Mathf.RoundToInt(0.5) is 0 and a centred
            // bar would count 1 instead of 2.
            if (nMaxTimes == 1)
            {
                m_SliderBar.value = 1;
            }
            else if (nMaxTimes == 2)
            {
                if (m_SliderBar.value >= 0.5f && m_SliderBar.value != 1)
                {
                    m_SliderBar.value = 1;
                }
                if (m_SliderBar.value < 0.5f && m_SliderBar.value != 0)
                {
                    m_SliderBar.value = 0;
                }
            }

            // Maps the bar to a count: with nMaxTimes 4, a value of 2/3 gives RoundToInt(2) + 1 =
            // 3. When nMaxTimes is 0 the last clamp leaves the count at 0.
            int num = Mathf.RoundToInt(m_SliderBar.value * (nMaxTimes - 1)) + 1;
            if (num < 1) num = 1;
            if (num > nMaxTimes) num = nMaxTimes;
            nNowTimes = num;
            m_LabSelectNum.text = nNowTimes.ToString();
        }
    }

    private void UpdateSlierLabel()
    {
        if (nMaxTimes == 1)
        {
            m_SliderBar.value = 1;
        }
        else {
            // Maps the count to the bar: nNowTimes 3 of 4 gives 2 / 3. A limit of 1 pins the bar
            // at 1 instead of dividing by zero.
            m_SliderBar.value = (nNowTimes - 1) / (float)(nMaxTimes - 1);
        }
        m_LabSelectNum.text = nNowTimes.ToString();
    }

    //请求赠送
    private void OnGetBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundType.OrdinaryButton);
        CG_BagTreasure_Ask info = new CG_BagTreasure_Ask();
        // Expects a successful Init, since vCurTab.ID is read directly.
        info.ItemId = vCurTab.ID;
        info.Param = nIndex;
        info.ItemNum = nNowTimes;
        // The view stays open after sending; UpdateNum closes it once no packs remain.
        NetworkSystem.Instance.SendMessage(info);
    }


    public void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundType.CloseButton);
        UIManager.CloseUI((int)EUI.SelectGiftsNumTip);
    }

}
