/*
 * Shows the gifts picked from a selection as a scrollable grid of item cells, then closes. Another
 * part of the program fires Event_InitSelectGiftResultTip with parallel id and count lists.
 * InitBaoXiang receives them while the tip is enabled and fills one reused grid child per item.
 * InitItem then picks which of that child's five sub-views to show, based on the item's class.
 * Either close button fires Event_UpdateSelectGiftNum before closing the UI.
 */
using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;

public class SelectGiftsResultTip: ComponentBase
{
    /// <summary>
    /// Display flags for item cells, taken from the SelectResult tip type and passed only to the
    /// default UIItemCtrl cell.
    /// </summary>
    private int m_BitNum = 0;  //道具显示标识

    private UIScrollView m_AwardScrollView ;
    private UIGrid       m_AwardGrid;
    private GameObject   m_ItemRoot;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int) EResultTip.SelectResult);
        AttributeList com  = GetAttrList();
        m_AwardScrollView = com.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_AwardGrid       = com.m_lstGameObj[1].GetComponent<UIGrid>();
        m_ItemRoot        = com.m_lstGameObj[2];
        com.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        com.m_lstUIButton[1].onClick.Add(new EventDelegate(OnCloseBtnClick));
        // Subscribes as soon as the references above are bound, so an event fired right after
        // creation is not missed.
        this.OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<int>, List<int>>(EEventType.Event_InitSelectGiftResultTip, this.InitBaoXiang);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<int>, List<int>>(EEventType.Event_InitSelectGiftResultTip, this.InitBaoXiang);
    }

    public override void OnDestroy()
    {
        base.OnDisable();
        m_AwardScrollView = null;
        m_AwardGrid = null;
        m_ItemRoot = null;
    }

    void InitBaoXiang(List<int> ItemId, List<int> ItemCount)
    {
        // A null or empty id list has nothing to show, so the tip closes instead of showing an
        // empty grid.
        if (ItemId == null || !(ItemId.Count > 0))
        {
            OnCloseBtnClick();
            return ;
        }
        int num = 0;
        GameObject itemObj;
        // ItemCount is indexed alongside ItemId, so it must be at least as long as ItemId.
        for (int i = 0; i < ItemId.Count; i++)
        {
            // Reuses the grid child at index num or creates one from m_ItemRoot; with 3 ids,
            // children 0 to 2 are filled.
            itemObj = UITool.GetOrCreateGo(num, m_AwardGrid.transform, m_ItemRoot);
            InitItem(itemObj, ItemId[i], ItemCount[i]);
            num += 1;
        }

        // Children from index num onward, left over from a longer earlier list, are hidden.
        UITool.SetChildActiveFalse(num, m_AwardGrid.transform);

        m_AwardGrid.Reposition();
        // The grid is laid out before the scroll view resets, so the scroll bounds match the new
        // cells.
        m_AwardScrollView.ResetPosition();
    }


    void InitItem(GameObject nObj, int nItemId, int nItemCount)
    {
        Transform itemTran = nObj.transform;
        EItemClass itClass = Games.Item.ItemTool.GetItemClass(nItemId);
        // 定义下面使用的物体
        GameObject ItemObj = null;
        // Hides the five sub-views first so only the one chosen below stays visible on a reused
        // cell.
        for (int c = 0; c <= 4 && c < itemTran.childCount; c++)
        {
            itemTran.GetChild(c).gameObject.SetActive(false);
        }
        switch (itClass)
        {
            // 披风
            case EItemClass.PiFeng:
            {
                ItemObj = itemTran.GetChild(1).gameObject;
                ShenShouItemCtrl CurScript = CheckAndAddComp<ShenShouItemCtrl>(ItemObj);
                CurScript.SetItem(nItemId);
                CurScript.SetBtnOnClickSelect(OnShenShouBtnClick);
            }
                break;
            // 本源
            case EItemClass.BenYuanItem:
            {
                ItemObj = itemTran.GetChild(2).gameObject;
                BenYuanItemCtrl CurScript = CheckAndAddComp<BenYuanItemCtrl>(ItemObj);
                CurScript.ChangeItem(nItemId);
                CurScript.SetButtonOnBtnOnClic();
            }
                break;
            //解元，部件
            case EItemClass.JueXingBuJianItem:
            {
                ItemObj = itemTran.GetChild(3).gameObject;
                JieYuanItemCtrl CurScript = CheckAndAddComp<JieYuanItemCtrl>(ItemObj);
                CurScript.ChangeItem(nItemId,  true, false);
            }
                break;
            //古神
            case EItemClass.GuShenItem:
            {
                ItemObj = itemTran.GetChild(4).gameObject;
                GuShenItemCtrl CurScript = CheckAndAddComp<GuShenItemCtrl>(ItemObj);
                CurScript.SetBtnOnClickSelect(OnGuShenBtnClick);
                CurScript.ChangeItem(nItemId);
                CurScript.IsShowBtn(false);
            }
                break;
            default:
            {
                // Only this generic cell shows a count; the class-specific cells above are given
                // just the id.
                ItemObj = itemTran.GetChild(0).gameObject;
                CItem GiftFU = new CItem();
                GiftFU.ItemId     = nItemId;
                GiftFU.ItemCount  = nItemCount;
                UIItemCtrl curScript = CheckAndAddComp<UIItemCtrl>(ItemObj);
                curScript.ChangeItem(GiftFU, m_BitNum);
                curScript.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
                break;
        }

        ItemObj.SetActive(true);
       
        // Naming the shown sub-view after the id makes it findable by item id.
        ItemObj.name = nItemId.ToString();
       
    }

    private void OnShenShouBtnClick(GameObject go)
    {
        ShenShouItemCtrl CurScript = CheckAndAddComp<ShenShouItemCtrl>(go);
        CurScript.NoSMDBtnOnClick(go);
    }

    private void OnGuShenBtnClick(GameObject go)
    {
        GuShenItemCtrl CurScript = CheckAndAddComp<GuShenItemCtrl>(go);
        CurScript.OnBtnOnClick();
    }

    private void OnCloseBtnClick()
    {
        // 更新一次，选择了礼包的数量
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateSelectGiftNum);
        UIManager.CloseUI(UIInfo.SelectGiftsResultTip);
    }
}
