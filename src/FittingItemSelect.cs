/*
 * Lays a list of fitting nodes out as pages of nine slots inside a centring scroll view, reusing
 * existing page and slot objects and cloning new ones only when the list outgrows them. Each page
 * object is renamed to its index, and both the centre callback and the scroll restore parse that
 * name to know which page-dot to highlight. Init must come first, because it stores the
 * FittingMainLogic that the fill and the click handler call. A click is first offered to the main
 * logic; if the main logic does not consume it, the highlight, description, try id and model are
 * all updated.
 */
using Shark;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 选择视图逻辑
/// </summary>
public class FittingItemSelect : ComponentBase
{
    #region 控件

    /// <summary>
    /// 介绍视图
    /// </summary>
    private FittingDesc m_FittingDesc;

    /// <summary>
    /// Item列表
    /// </summary>
    private UIGrid m_Points;
    /// <summary>
    /// Each child of this transform is one page-dot with a "Select" child.
    /// </summary>
    private Transform m_PointsTr;       // Transform 缓存

    /// <summary>
    /// 部件选中列表
    /// </summary>
    private GameObject m_FittingItemList;

    /// <summary>
    /// 部件格子
    /// </summary>
    private UIGrid m_FittingItemGrid;
    private Transform m_FittingItemGridTr; // Transform缓存

    /// <summary>
    /// 点点背景
    /// </summary>
    private GameObject m_PointBg;

    /// <summary>
    /// 描述标签
    /// </summary>
    private GameObject m_DescLabel;

    #endregion 控件

    private FittingMainLogic m_FittingMainLogic;
    private const int ItemCountPerPage = 9;
    private UICenterOnChild centerOnchild;
    /// <summary>
    /// The slot most recently marked selected; used after a fill to scroll back to its page.
    /// </summary>
    private FittingItemUnit m_SelectUnit;
    private UIPanel m_Panel;
    private UIScrollView m_ScrollView;

    public override void Awake()
    {
        InitAttr();
        // Assumes the item grid carries a UICenterOnChild; its onCenter reports the centred page
        // object.
        centerOnchild = m_FittingItemGrid.GetComponent<UICenterOnChild>();
        m_FittingItemGridTr = m_FittingItemGrid.transform;
        centerOnchild.onCenter = OnSelectPageCenterCallback;
        OnEnable();
    }


    private void InitAttr()
    {
        m_Panel = transform.Find("FittingSelect/Scroll View").GetComponent<UIPanel>();
        m_ScrollView = transform.Find("FittingSelect/Scroll View").GetComponent<UIScrollView>();

        m_Points = transform.Find("FittingSelect/Points").GetComponent<UIGrid>();
        m_PointsTr = m_Points.transform;
        m_PointBg = transform.Find("FittingSelect/PointBg").gameObject;
        m_DescLabel = transform.Find("DescBg/Label").gameObject;
        m_FittingItemGrid = transform.Find("FittingSelect/Scroll View/ItemPanel").GetComponent<UIGrid>();

        var list = GetAttrList();
        // Index 0 is the page template cloned when more pages are needed, index 1 holds the
        // description view.
        m_FittingItemList = list.m_lstGameObj[0];
        m_FittingDesc = ComponentFactory.Inst.GetComponent<FittingDesc>(list.m_lstGameObj[1]);
    }


    /// <summary>
    /// 初始化Item列表
    /// </summary>
    /// <param name="vList"></param>
    public void InitFittingItemList(List<FittingNode> vList)
    {
        int nPageId = -1;
        int nItemId = -1;
        // The id currently being tried for this fitting type decides which slot starts selected.
        int nTryId = FittingManager.Instance.GetTryId(FittingManager.Instance.CurrentFittingType);
        for (int i = 0; i < vList.Count; i++)
        {
            // Slot i lands on page i/9 at position i%9, e.g. i = 10 goes to page 1, slot 1.
            int nGridId = i / ItemCountPerPage;
            int nItemIndex = i % ItemCountPerPage;

            Transform vGridTr = null;
            if (nGridId < m_FittingItemGridTr.childCount)
            {
                vGridTr = m_FittingItemGridTr.GetChild(nGridId);
            }
            else
            {
                // New pages are cloned from the page template; existing ones are reused.
                vGridTr = UnityEngine.GameObject.Instantiate(m_FittingItemList, m_FittingItemGridTr).transform;
            }
            vGridTr.gameObject.SetActive(true);
            // After the loop these hold the last used page and slot, so the code below hides
            // everything after them.
            nPageId = nGridId;
            nItemId = nItemIndex;
            // The page name is its index, which OnSelectPageCenterCallback and the scroll restore
            // parse back to a number.
            vGridTr.name = nGridId.ToString();
            // From here on vGridTr is the page's inner grid that holds the item slots.
            vGridTr = vGridTr.GetChild(0);

            GameObject vItemGo = null;
            if (nItemIndex < vGridTr.childCount)
            {
                vItemGo = vGridTr.GetChild(nItemIndex).gameObject;
            }
            else
            {
                // Extra slots are cloned from the first slot of the same page, so every page needs
                // at least one slot.
                vItemGo = UnityEngine.GameObject.Instantiate(vGridTr.GetChild(0).gameObject, vGridTr);
            }
            FittingItemUnit vItemUnit = CheckAndAddComp<FittingItemUnit>(vItemGo);

            if (vItemUnit != null)
            {
                FittingNode vInfo = vList[i];
                if (vInfo != null)
                {
                    vItemUnit.gameObject.SetActive(true);
                    vItemUnit.Init(vInfo);
                    UIEventListener.Get(vItemUnit.gameObject).onClick = OnFittingUnitClick;
                    bool bIsSelected = vInfo.Id == nTryId;
                    if (bIsSelected && (FittingManager.Instance.CurrentFittingType == EFittingType.Hat
                        || FittingManager.Instance.CurrentFittingType == EFittingType.Ride))
                    {
                        // For hats and rides the model is reloaded for the tried item as the list
                        // is built.
                        FittingManager.Instance.ReloadFittingModel(FittingManager.Instance.CurrentFittingType, vItemUnit.FittingNode.Id, false);
                        m_FittingMainLogic.ResetRideBtn();
                    }
                    SetItemSelect(vItemUnit, vInfo, bIsSelected);
                }
            }
        }

        // When the list is empty the first page is taken with no slot used, so every slot and
        // every later page from an earlier list is hidden.
        if (nPageId < 0 && m_FittingItemGridTr.childCount > 0)
        {
            nPageId = 0;
        }
        if (nPageId >= 0)
        {
            Transform vTempGrid = m_FittingItemGridTr.GetChild(nPageId);
            vTempGrid = vTempGrid.GetChild(0);
            // With an empty list nItemId is -1, so this starts at slot 0.
            for (int i = nItemId + 1; i < vTempGrid.childCount; i++)
            {
                vTempGrid.GetChild(i).gameObject.SetActive(false);
            }
            for (int i = nPageId + 1; i < m_FittingItemGridTr.childCount; i++)
            {
                m_FittingItemGridTr.GetChild(i).gameObject.SetActive(false);
            }
        }

        // Each page's inner grid and then the page grid are laid out again because pages and slots
        // were just shown or hidden.
        for (int i = 0; i < m_FittingItemGridTr.childCount; i++)
        {
            m_FittingItemGridTr.GetChild(i).GetComponentInChildren<UIGrid>().Reposition();
        }
        m_FittingItemGrid.Reposition();
        m_ScrollView.ResetPosition();
        centerOnchild.Recenter();
        m_ScrollView.ResetPosition();
        //恢复现场 只恢复off 无法恢复On
        if (m_SelectUnit != null)
        {
            // The slot's parent is the inner grid and its parent is the page, whose name is its
            // index.
            var trParent = m_SelectUnit.transform.parent.parent;
            int index = 0;
            if (int.TryParse(trParent.name, out index))
            {
                // Page 0 needs no offset; page 2, for example, shifts the view by -286 * 2 = -572
                // and highlights dot 2.
                if (index != 0)
                {
                    UIManager.SetScrollViewOffset(m_ScrollView, 0, true, -286 * index);
                    OnSelectPageCenterCallback(trParent.gameObject);
                }
            }
        }

    }

    public void Init(FittingMainLogic vFittingMainLogic, List<FittingNode> vList)
    {
        // Cleared so only a selection made during this fill drives the scroll restore.
        m_SelectUnit = null;
        this.m_FittingMainLogic = vFittingMainLogic;
        InitFittingItemList(vList);
        // Pages are counted with at least one page, e.g. 0 or 9 nodes give 1 and 10 nodes give 2;
        // a single page shows no dots at all.
        int pageCount = Mathf.Max(0, vList.Count - 1) / ItemCountPerPage + 1;
        if (pageCount <= 1)
        {
            InitPoints(0);
        }
        else
        {
            InitPoints(pageCount);
        }
    }

    /// <summary>
    /// 部件条目点击
    /// </summary>
    /// <param name="go"></param>
    private void OnFittingUnitClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        FittingItemUnit vItem = ComponentFactory.Inst.GetComponent<FittingItemUnit>(go);
        if (vItem != null)
        {
            // When the main logic returns true the click is taken as handled and nothing else, not
            // even ResetRideBtn, runs.
            var bIsCanClick = m_FittingMainLogic.ChangeItemSelect(vItem.FittingNode.Id);
            if (bIsCanClick) return;
            SetFittingItemViewSelect(vItem.FittingNode);
            FittingManager.Instance.SetTryId(FittingManager.Instance.CurrentFittingType, vItem.FittingNode.Id);
            FittingManager.Instance.ReloadFittingModel(FittingManager.Instance.CurrentFittingType, vItem.FittingNode.Id, false);
        }
        // Also reached when the clicked object has no FittingItemUnit.
        m_FittingMainLogic.ResetRideBtn();
    }

    /// <summary>
    /// 设置当前界面的部件选择
    /// </summary>
    /// <param name="vFittingNode"></param>
    public void SetFittingItemViewSelect(FittingNode vFittingNode)
    {
        // Visits every slot on every page, hidden ones included, and passes the same clicked node
        // to each.
        for (int i = 0; i < m_FittingItemGridTr.childCount; i++)
        {
            Transform vTr = m_FittingItemGridTr.GetChild(i).GetChild(0);
            Transform vPageTrans = vTr.transform;
            for (int j = 0; j < vPageTrans.childCount; j++)
            {
                Transform vItemTr = vPageTrans.GetChild(j);
                FittingItemUnit vItem = ComponentFactory.Inst.GetComponent<FittingItemUnit>(vItemTr.gameObject);
                if (vItem != null)
                {
                    bool bIsSelect = vItem.Id == vFittingNode.Id;
                    SetItemSelect(vItem, vFittingNode, bIsSelect);
                }
            }
        }
    }

    /// <summary>
    /// 设置选中
    /// </summary>
    private void SetItemSelect(FittingItemUnit vItemUnit, FittingNode vNode, bool bSelect)
    {
        if (bSelect)
        {
            // Only a selected slot updates m_SelectUnit, the description and FittingManager's
            // current node; deselecting touches just the highlight.
            m_SelectUnit = vItemUnit;
            vItemUnit.SetSelect(true);
            m_FittingDesc.Init(vNode);
            FittingManager.Instance.CurrentFittingNode = vNode;
        }
        else
        {
            vItemUnit.SetSelect(false);
        }
    }

    private void OnSelectPageCenterCallback(GameObject go)
    {
        int nIndex = -1;
        if (go == null)
        {
            return;
        }
        // Page objects not named with a number are ignored.
        if (int.TryParse(go.name, out nIndex))
        {
            SetPointSelect(nIndex);
        }
    }

    private void InitPoints(int nPageCount)
    {
        for (int i = 0; i < m_PointsTr.childCount; i++)
        {
            GameObject go = m_PointsTr.GetChild(i).gameObject;
            // The first nPageCount dots are shown and the rest hidden, so 0 hides every dot.
            if (i < nPageCount)
            {
                go.SetActive(true);
            }
            else
            {
                go.SetActive(false);
            }
        }
        m_Points.Reposition();
    }

    private void SetPointSelect(int nPageIndex)
    {
        for (int i = 0; i < m_PointsTr.childCount; i++)
        {
            GameObject go = m_PointsTr.GetChild(i).gameObject;
            if (i == nPageIndex)
            {
                go.transform.Find("Select").gameObject.SetActive(true);
            }
            else
            {
                go.transform.Find("Select").gameObject.SetActive(false);
            }
        }
    }

}
