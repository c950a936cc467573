/*
 * Shows one stage's description and drop rewards when Event_TianDaoShengYuanDropBox fires with
 * that stage's index. Widgets are looked up lazily on the first event. Each event then clears the
 * grid down to its template item and clones the template once per reward.
 */
using UnityEngine;
using Shark;
using Games.Item;

public class TianDaoShengYuanDropBox : ComponentBase
{
    private UILabel m_MiaoSuLabel;
    private UIGrid m_Grid;
    private GameObject m_Item;

    private AttributeList list;

    private UICommonTitle m_ComTitle;

    private int bitNum;

    public override void Awake()
    {
        // Item display flag bits, computed once and passed to each reward item's ChangeItem.
        bitNum = Utils.GetBitNumOfItemShowTypeList(10400);
        OnEnable();
    }

    public override void OnDestroy()
    {
        OnDisable();

        m_MiaoSuLabel = null;
        m_Grid = null;
        m_Item = null;
        list = null;
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_TianDaoShengYuanDropBox, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_TianDaoShengYuanDropBox, Init);
    }

    /// <summary>
    /// The list field doubles as the initialized flag, so lookups and title setup happen once.
    /// </summary>
    private void InitAttr()
    {
        if (list != null)
            return;

        list = GetAttrList();

        m_MiaoSuLabel = list.m_lstGameObj[0].GetComponent<UILabel>();
        m_Grid = list.m_lstGameObj[1].GetComponent<UIGrid>();
        m_Item = list.m_lstGameObj[2];

        m_ComTitle = this.CheckAndAddComp<UICommonTitle>(list.m_lstGameObj[3]);
        m_ComTitle.Init(376);
    }

    public void Init(int nIndex)
    {
        InitAttr();
        
        // Each stage owns a block of 100 reward rows, and this box reads entry 6 of it; index 3
        // reads row 206. The stage row itself is looked up by the index.
        Tab_TianDaoShengYuanReward RewardTab = DataInstance<Tab_TianDaoShengYuanReward>.Instance.GetDataById((nIndex - 1) * 100 + 6);
        Tab_TianDaoShengYuan TianDaoTab = DataInstance<Tab_TianDaoShengYuan>.Instance.GetDataById(nIndex);

        if (RewardTab == null || TianDaoTab == null)
        {
            LogModule.ErrorLog("TianDaoSHengYuanTab Error: Id =" + ((nIndex - 1) * 100 + 6));
            return;
        }

        m_MiaoSuLabel.text = StrDictionary.GetClientDictionaryString(TianDaoTab.LabelStrId);

        // Walks children from the end so destroying one does not shift indices still to visit. The
        // template is kept because it is cloned below.
        for (int c = m_Grid.transform.childCount - 1; c >= 0; c--)
        {
            GameObject oldChild = m_Grid.transform.GetChild(c).gameObject;
            if (oldChild != m_Item)
            {
                NGUITools.Destroy(oldChild);
            }
        }

        for (int i = 0; i < RewardTab.ItemIDList.Count; i++)
        {
            // Non-positive IDs are empty slots. The count comes from ItemNumList at the same
            // position.
            if (RewardTab.ItemIDList[i] <= 0)
            {
                continue;
            }

            // Children from an earlier Init are removed above; one new child is added per reward.
            GameObject ChildObj = NGUITools.AddChild(m_Grid.gameObject, m_Item, false);

            CItem item = new CItem();
            item.ItemId = RewardTab.ItemIDList[i];
            item.ItemCount = RewardTab.ItemNumList[i];
            item.BindFlag = true;

            UIItemCtrl ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(ChildObj);
            ItemCtrl.gameObject.SetActive(true);
            ItemCtrl.ChangeItem(item, bitNum);
            ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        // Lays out the new clones now that the grid's children changed.
        m_Grid.Reposition();
    }
}
