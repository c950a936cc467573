/*
 * Shows one reward row of a gift pack. OnInitData picks one of five template children under
 * m_ItemRootTr by the item's class, fills it with the matching item control and shows it. The row
 * keeps the pack row and its own index. Its get button opens the SelectGiftsNumTip view and then
 * fires Event_InitSelectGiftNumTip with the pack ID and that index, which SelectGiftsNumTip.Init
 * receives. SelectGiftsPanelNew.Init creates or reuses these rows and fills each one through
 * OnInitData.
 */
using System.Collections.Generic;
using UnityEngine;
using Games;
using Games.Item;
using Shark;
public class SelectGiftItemNew : ComponentBase
{
    private Transform m_ItemRootTr;
    private UISlider m_SliderBar;
    private UILabel m_LabSelectNum;

    private Shark.Tab_BagTreasure vCurTab;
    private int m_Index = 0;
    public override void OnEnable()
    {
    }
    public override void OnDisable()
    {
    }
    private int m_BitNum = 0;
    public override void Awake()
    {
        base.Awake();
        // m_BitNum is worked out once here and passed to UIItemCtrl.ChangeItem in the default
        // branch of OnInitData.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)EUIItemShowType.Quantity);
        InitInspector();
        OnEnable();
    }
    void InitInspector()
    {
        AttributeList mAttrList = GetAttrList();
        List<GameObject> gameObjectList = mAttrList.m_lstGameObj;

        // Slot 1 of the attribute list is the parent of the item templates. Its child order is
        // read as 0 common, 1 Shenshou, 2 BenYuan, 3 JieYuan, 4 Gushen.
        m_ItemRootTr = gameObjectList[1].transform;

        List<UIButton> uiButtonList = mAttrList.m_lstUIButton;
        uiButtonList[0].onClick.Add(new EventDelegate(OnGetBtnClick));
    }
    //初始化数据
    public void OnInitData(Tab_BagTreasure vTab, int nItemId, int nItemCount, int nIndex)
    {
        vCurTab = vTab;
        m_Index = nIndex;
        var nType = ItemTool.GetItemClass(nItemId);
        GameObject vItem = null;
        // Rows are reused, so template slots 0 to 4 are hidden before one is chosen. The
        // childCount bound stops the loop early if the root has fewer than five children.
        for (int c = 0; c <= 4 && c < m_ItemRootTr.childCount; c++)
        {
            m_ItemRootTr.GetChild(c).gameObject.SetActive(false);
        }
        switch (nType)
        {
            case EItemClass.Shenshou:
                vItem = m_ItemRootTr.GetChild(1).gameObject;
                var vShenShouItemCtrl = CheckAndAddComp<ShenShouItemCtrl>(vItem);
                vShenShouItemCtrl.SetItem(nItemId);
                vShenShouItemCtrl.SetBtnOnClickSelect(OnShenShouBtnClick);
                break;
            case EItemClass.BenYuan:
                vItem = m_ItemRootTr.GetChild(2).gameObject;
                var vBenYuanItemCtrl = CheckAndAddComp<BenYuanItemCtrl>(vItem);
                vBenYuanItemCtrl.ChangeItem(nItemId);
                vBenYuanItemCtrl.SetButtonOnBtnOnClic();
                break;
            case EItemClass.JieYuan:
                vItem = m_ItemRootTr.GetChild(3).gameObject;
                var vJieYuanItemCtrl = CheckAndAddComp<JieYuanItemCtrl>(vItem);
                vJieYuanItemCtrl.ChangeItem(nItemId, true);
                break;
            case EItemClass.Gushen:
                vItem = m_ItemRootTr.GetChild(4).gameObject;
                var vGuShenItemCtrl = CheckAndAddComp<GuShenItemCtrl>(vItem);
                vGuShenItemCtrl.SetBtnOnClickSelect(OnGuShenBtnClick);
                vGuShenItemCtrl.ChangeItem(nItemId);
                vGuShenItemCtrl.IsShowBtn(false);
                break;
            // Only the default branch builds a CItem with nItemCount, so only common items get a
            // quantity; the other controls get just the id.
            default:
                vItem = m_ItemRootTr.GetChild(0).gameObject;
                Games.Item.CItem CItem = new Games.Item.CItem();
                CItem.ItemId = nItemId;
                CItem.ItemCount = nItemCount;
                var vUIItemCtrl = CheckAndAddComp<UIItemCtrl>(vItem);
                vUIItemCtrl.ChangeItem(CItem, m_BitNum);
                vUIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                break;
        }
        // The chosen child is shown and renamed to the item id; the other template children are
        // hidden above.
        vItem.SetActive(true);
        vItem.name = nItemId.ToString();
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
    private void OnGetBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundType.OrdinaryButton);
        // The event is fired inside the ShowUI callback rather than right after the call. It
        // carries the pack ID and this row's index, which SelectGiftsNumTip.Init reads as item id
        // and reward index.
        UIManager.ShowUI((int)EUI.SelectGiftsNumTip, delegate (bool bSync, object[] vParam) {
            CEventManager.Instance.FireEvent(EEventType.Event_InitSelectGiftNumTip, vCurTab.ID, m_Index);
        });
    }
}
