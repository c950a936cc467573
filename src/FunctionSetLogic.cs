/*
 * Builds the function menu panel from the Tab_BottomRightMenu table. Awake copies the rows, sorts
 * them by SortId, and fills a left grid with area 0 rows and a right grid with area 1 rows. Rows
 * of area 2 supply icons for a main sprite that cycles every 5 seconds, with one indicator button
 * per icon marking the current one. The cycle is a coroutine that restarts itself; its latest
 * handle is kept in curCo so OnDisable can stop it.
 */
using Shark;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FunctionSetLogic : ComponentBase
{
    private GameObject mRightFuncPrefab;
    private UIGrid mRightFunctionGrid;
    private GameObject mRightFuncItemRoot;


    private GameObject mLeftFuncPrefab;
    private UIGrid mLeftFunctionGrid;
    private GameObject mLeftFuncItemRoot;

    private List<Tab_BottomRightMenu> m_MenuDataList;
    /// <summary>
    /// Icons of area 2 rows in SortId order. Positions here match the indicator buttons in
    /// mFunctionPointBtnLst and the index the cycle passes along.
    /// </summary>
    private List<string> mMainIconLst = new List<string>();
    private UISprite mMainIconSp;
    private List<FunctionPointBtn> mFunctionPointBtnLst = new List<FunctionPointBtn>();
    /// <summary>
    /// Handle of the latest cycle coroutine, replaced on every step.
    /// </summary>
    private Coroutine curCo;
    private UIGrid mGrid;
    private GameObject mItemRoot;
    private GameObject mPrefab;
    public override void Awake()
    {
        base.Awake();
        AttributeList lstAttr = GetAttrList();
        lstAttr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClicked));
        lstAttr.m_lstUIButton[1].onClick.Add(new EventDelegate(OnCloseBtnClicked));
        lstAttr.m_lstUIButton[2].onClick.Add(new EventDelegate(OnShowGameSetUI));
        mRightFuncPrefab = lstAttr.m_lstGameObj[0];
        mRightFunctionGrid = lstAttr.m_lstGameObj[1].GetComponent<UIGrid>();
        mRightFuncItemRoot = lstAttr.m_lstGameObj[2];
        mLeftFuncPrefab = lstAttr.m_lstGameObj[3];
        mLeftFunctionGrid = lstAttr.m_lstGameObj[4].GetComponent<UIGrid>();
        mLeftFuncItemRoot = lstAttr.m_lstGameObj[5];
        mPrefab = lstAttr.m_lstGameObj[7];
        mItemRoot = lstAttr.m_lstGameObj[8];
        mGrid = lstAttr.m_lstGameObj[6].GetComponent<UIGrid>();

        mMainIconSp = lstAttr.m_lstSprite[0];

        m_MenuDataList = new List<Tab_BottomRightMenu>();
        List<Tab_BottomRightMenu> arrDatas = DataInstance<Tab_BottomRightMenu>.Instance.ListData;
        for (int i = 0; i < arrDatas.Count; i++)
        {
            m_MenuDataList.Add(arrDatas[i]);
        }
        // The subtraction comparator sorts by ascending SortId. For example, 3 and 7 give −4, so
        // the row with 3 comes first.
        m_MenuDataList.Sort((left, right) =>
        {
            return left.SortId - right.SortId;
        });
        // OnEnable and Start are called directly, so the menus are built during Awake.
        OnEnable();
        Start();
    }

    private void Start()
    {

        CommonUpdateMenuList();
    }

    private void OnCloseBtnClicked()
    {
        UIManager.CloseUI(UIInfo.FunctionSetUI);
    }
    private void OnShowGameSetUI()
    {
        UIManager.ShowUI(UIInfo.SystemInstallUI);
    }


    public override void OnDisable()
    {
        base.OnDisable();
        if (curCo != null)
        {
            StartCoroutineManager.inst.StopCor(curCo);
        }
    }
    public override void OnEnable()
    {
        base.OnEnable();
    }


    private void CommonUpdateMenuList()
    {
        // A pooled list holds a copy of the sorted rows for both grid passes and is recycled once
        // they finish.
        List<Tab_BottomRightMenu> vList = MyListPool<Tab_BottomRightMenu>.Get();

        byte[] vDatas = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        for (int i = 0; i < m_MenuDataList.Count; i++)
        {
            vList.Add(m_MenuDataList[i]);
        }

        UpdateGrid(0, vList, mLeftFunctionGrid, mLeftFuncItemRoot, mLeftFuncPrefab);
        UpdateGrid(1, vList, mRightFunctionGrid, mRightFuncItemRoot, mRightFuncPrefab);

        MyListPool<Tab_BottomRightMenu>.Recycle(vList);

        for (int i = 0; i < m_MenuDataList.Count; i++)
        {
            var dataItem = m_MenuDataList[i];
            if (2 == dataItem.Area)
            {
                mMainIconLst.Add(dataItem.Icon);
            }
        }
        mFunctionPointBtnLst.Clear();


        // Existing children are hidden, then one indicator per icon is taken from GetChild and
        // given its index through SetData.
        NGUITools.HideChildren(mGrid, mItemRoot);
        for (int i = 0; i < mMainIconLst.Count; ++i)
        {
            GameObject item = NGUITools.GetChild(mGrid, mItemRoot, mPrefab);
            FunctionPointBtn ci = CheckAndAddComp<FunctionPointBtn>(item);
            ci.SetData(i);

            mFunctionPointBtnLst.Add(ci);
        }
        mGrid.Reposition();

        // The cycle starts only when there is at least one icon, which also keeps the modulo in
        // DelayUpdateMainIcon from dividing by zero.
        if (mMainIconLst.Count > 0)
        {
            int idx = 0;
            UpdateFnMenuItemStatus(idx);
        }
    }

    /// <summary>
    /// Index counts only rows that match the area, so each grid's items are numbered from 0 without
    /// gaps. For example, rows with areas 0, 1, 0 give left indices 0 and 1 and right index 0.
    /// </summary>
    private void UpdateGrid(int area, List<Tab_BottomRightMenu> vList, UIGrid grid, GameObject itemRoot, GameObject prefab)
    {
        NGUITools.HideChildren(grid, itemRoot);
        int Index = 0;
        for (int i = 0; i < vList.Count; i++)
        {
            Tab_BottomRightMenu vMenu = vList[i];
            if (vMenu.Area == area)
            {
                GameObject item = NGUITools.GetChild(grid, itemRoot, prefab);
                FunctionMenuItem fnMenuItem = CheckAndAddComp<FunctionMenuItem>(item);
                fnMenuItem.InitItem(vMenu, Index, Index, area);
                ++Index;
            }
        }
        grid.Reposition();
    }
    /// <summary>
    /// Highlights only the indicator at idx, sets the main sprite to that icon, and schedules the
    /// next step 5 seconds later.
    /// </summary>
    private void UpdateFnMenuItemStatus(int idx)
    {
        for (int i = 0; i < mFunctionPointBtnLst.Count; ++i)
        {
            mFunctionPointBtnLst[i].SetStatus(idx == i);
        }
        UIChecker.SetSprite(mMainIconSp, mMainIconLst[idx]);

        curCo = StartCoroutineManager.inst.StartCoroutine(DelayUpdateMainIcon(idx, 5));
    }

    IEnumerator DelayUpdateMainIcon(int index, int span)
    {
        yield return new WaitForSeconds(span);
        // Wraps back to the first icon, so with 3 icons the sequence runs 0, 1, 2, 0.
        index = (index + 1) % mMainIconLst.Count;
        UpdateFnMenuItemStatus(index);
    }

}
