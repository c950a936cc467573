//======================================================
// 功能：子面板的基类 .
//======================================================

using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Base for panels whose tab pages are sub-panels that UIManager loads asynchronously from resource
/// id SubPanelBaseId + tab index. Tab indices are 1-based, so index n matches m_lstPage[n - 1]. In
/// the default mode, loaded pages are tracked in m_lstPageOnLoad. When IsCommonTabs is true, pages
/// arrive through InitPageOfCommond and are tracked in m_PanelKeys.
/// </summary>
public abstract class PopUIControl : ComponentBase
{
    #region 屬性
    /// <summary>
    /// 子面板資源的基ID
    /// </summary>
    protected abstract int SubPanelBaseId
    {
        get;
    }

    /// <summary>
    /// UI面板
    /// </summary>
    protected Transform MainPanel { get; set; }

    /// <summary>
    /// 主面板中Tab页右侧的按钮们
    /// </summary>
    protected Transform RightTabButtons
    {
        set
        {
            // Every direct child with a UIPageControl is appended in child order, so child order
            // decides the tab numbers. Nothing is cleared first, and m_lstPage must already exist,
            // so this can only be set after InitPanel has run. A null value adds nothing.
            if (value != null)
            {
                for (int i = 0; i < value.childCount; i++)
                {
                    var uiPageControl = value.GetChild(i).GetComponent<UIPageControl>();
                    if (uiPageControl != null)
                    {
                        m_lstPage.Add(uiPageControl);
                    }
                }
            }
            var grid = value != null ? value.GetComponent<UIGrid>() : null;
            if (grid != null)
            {
                grid.Reposition();
            }
        }
    }

    /// <summary>
    /// Positions here pair with the order of m_lstPageOnLoad, or of m_PanelKeys in common mode:
    /// switching tabs shows m_ComponentBaseList[i] when the tab index sits at position i of that
    /// list.
    /// </summary>
    protected List<ComponentBase> m_ComponentBaseList;


    /// <summary>
    /// 从第一个Tab按钮开始算下来
    /// </summary>
    protected int LastLoadTabIndex = -1;

    public bool CanClosePanel { get; protected set; } = true;
    #endregion 屬性

    #region 字段

    /// <summary>
    /// 相应的面板是否已关闭（true表示关闭了，false表示没有关闭），
    /// 是否所有的界面关闭都需要重新调用LoadPanel()
    /// </summary>
    public bool MainPanelIsClose;

    /// <summary>
    /// 记录点击过的Tab Panel
    /// </summary>
    private List<int> m_lstPageOnLoad = null;
    /// <summary>
    /// Scratch copy of m_lstPageOnLoad, refilled each time SetPanelActive runs.
    /// </summary>
    private List<int> tmpListPageOnLoad = null;


    /// <summary>
    /// Tab页右侧按钮们
    /// </summary>
    private List<UIPageControl> m_lstPage = null;

    /// <summary>
    /// 已经实例化出来的物件
    /// </summary>
    private List<GameObject> m_TabList = null;

    /// <summary>
    /// 纪录已经创建的UI条目ID
    /// </summary>
    private List<int> m_PanelKeys = null;

    /// <summary>
    /// 是否公用界面
    /// UI面板切换时会把上一次显示界面Destory掉,
    /// 有个问题虽然UI界面Destory，但是那个界面可能还有其他协程在运作,可能会错误,所以当各界面之间没有互相访问,则设定为公用界面,
    /// 以让过去访问过的界面数据缓存起來
    /// </summary>
    protected virtual bool IsCommonTabs
    {
        get
        {
            return false;
        }
    }
    #endregion 字段

    #region 方法
    protected PopUIControl()
    {

    }

    public override void Awake()
    {
        // InitPanel has to run first, because the later steps and any subclass GetTabBtns that
        // fills tabs work on the pooled lists it allocates. Pages must be collected before
        // InitRedPointFunc and RefreshRedPoint, which index m_lstPage.
        InitPanel();
        ProfilerUtil.BeginSample("GetTabBtns");
        GetTabBtns();
        ProfilerUtil.EndSample();
        ProfilerUtil.BeginSample("RegisterEvent");
        RegisterEvent();
        ProfilerUtil.EndSample();
        ProfilerUtil.BeginSample("InitRedPointFunc");
        InitRedPointFunc();
        ProfilerUtil.EndSample();
        ProfilerUtil.BeginSample("RefreshRedPoint");
        RefreshRedPoint();
        ProfilerUtil.EndSample();
    }

    public override void OnDestroy()
    {
        // The lists go back to the pool and the fields are nulled. A page that arrives afterwards
        // finds MainPanel null and is destroyed in OnLoadPanel.
        UnRegisterEvent();
        MyListPool<ComponentBase>.Recycle(m_ComponentBaseList);
        MyListPool<int>.Recycle(m_PanelKeys);
        MyListPool<UIPageControl>.Recycle(m_lstPage);
        MyListPool<int>.Recycle(m_lstPageOnLoad);
        MyListPool<int>.Recycle(tmpListPageOnLoad);
        MyListPool<GameObject>.Recycle(m_TabList);
        m_lstPage = null;
        MainPanel = null;
        m_lstPageOnLoad = null;
        tmpListPageOnLoad = null;
        m_TabList = null;
        m_PanelKeys = null;
    }



    /// <summary>
    /// 注册事件
    /// </summary>
    protected virtual void RegisterEvent()
    {
    }

    /// <summary>
    /// 反注册事件
    /// </summary>
    protected virtual void UnRegisterEvent()
    {
    }

    /// <summary>
    /// 虚函数，用以获取Tab按钮们
    /// </summary>
    protected virtual void GetTabBtns()
    {
    }

    protected void SetMainPanelClose()
    {
        // From now on, OnLoadPanel destroys any page that arrives, until ClosePanel clears the
        // flag.
        MainPanelIsClose = true;
    }

    /// <summary>
    /// 关闭当前面板
    /// </summary>
    protected virtual void ClosePanel()
    {
        // Clears the flag and then destroys every loaded page.
        MainPanelIsClose = false;
        RemoveAllTab();
    }

    /// <summary>
    /// 载入子面板
    /// </summary>
    /// <param name="nIndex">子面板资源ID</param>
    protected void LoadPanel(int nIndex)
    {
        // A page that loads nothing is no longer counted as loading, so the pages after it keep their places.
        if (!UIManager.LoadUISubPanel(SubPanelBaseId + nIndex, OnLoadPanel, nIndex))
        {
            m_lstPageOnLoad.Remove(nIndex);
        }
    }

    /// <summary>
    /// 載入面板成功后回调
    /// </summary>
    void OnLoadPanel(GameObject resItem, object param1)
    {
        // A page that arrives after the panel is closed or its MainPanel has been released is
        // destroyed rather than shown.
        if (MainPanelIsClose || MainPanel == null)
        {
            UnityEngine.Object.Destroy(resItem);
            return;
        }

        // param1 is the nIndex that LoadPanel passed to LoadUISubPanel.
        int nIndex = (int)param1;

        //切页,当切的页已不再焦点时,即不显示该页
        if (nIndex != LastLoadTabIndex || m_PanelKeys.Contains(nIndex))
        {
            // Example: the user picks tab 2 and then tab 3 before page 2 arrives. LastLoadTabIndex
            // is 3, so page 2 is recycled and dropped from m_lstPageOnLoad, which lets a later
            // click on tab 2 load it again. A page that common mode already holds is recycled the
            // same way.
            GameManager.gameManager.ABManager.Recycle(resItem);
            m_lstPageOnLoad.Remove(nIndex);
            return;
        }

        if (false == IsCommonTabs)
        {
            // Non-common pages need an index from 1 to Count, because InitPage is given
            // m_lstPage[nIndex - 1].
            if (nIndex < 1 || nIndex > m_lstPage.Count)
            {
                GameManager.gameManager.ABManager.Recycle(resItem);
                return;
            }
        }
        // Recorded before anything else so that RemoveAllTab can destroy it.
        m_TabList.Add(resItem);
        #region
        Transform trans = resItem.transform;
        // Parented under MainPanel with an identity local transform, so the page sits at the
        // panel's origin at unit scale.
        trans.parent = MainPanel;
        trans.localPosition = Vector3.zero;
        trans.localScale = Vector3.one;
        trans.localRotation = Quaternion.identity;

        //互相覆盖时，确保UI更新？
        ResetUIPanelDepth(resItem);
        #endregion

        if (IsCommonTabs)
        {
            // Common mode registers the key only now, when the page arrives, and then shows this
            // page while hiding every other loaded page.
            if (false == m_PanelKeys.Contains(nIndex))
            {
                m_PanelKeys.Add(nIndex);
            }
            for (int i = 0; i < m_TabList.Count; i++)
            {
                if (m_TabList[i] == resItem)
                {
                    if (!m_TabList[i].activeSelf)
                    {
                        m_TabList[i].SetActive(true);
                    }
                }
                else
                {
                    if (m_TabList[i].activeSelf)
                    {
                        m_TabList[i].SetActive(false);
                    }
                }
            }
            ProfilerUtil.BeginSample(string.Format("InitPageOfCommond"));
            InitPageOfCommond(nIndex, resItem);
            ProfilerUtil.EndSample();
        }
        else
        {
            if (resItem.activeSelf)
            {
                // Non-common pages are handed to InitPage inactive.
                resItem.SetActive(false);
            }

            ProfilerUtil.BeginSample(string.Format("InitPageOfCommond"));
            InitPage(nIndex, resItem, m_lstPage[nIndex - 1]);
            ProfilerUtil.EndSample();
        }
    }

    void ResetUIPanelDepth(GameObject go)
    {
        // If this panel's GameObject is gone, the new page is destroyed instead.
        if (this.gameObject == null)
        {
            GameObject.Destroy(go);
            return;
        }

        UIPanel mainPanel = this.gameObject.GetComponent<UIPanel>();

        if (mainPanel == null)
        {
            return;
        }

        // Passing true includes inactive panels and the root itself. A nested panel on the default
        // layer moves to the main panel's layer with its depth offset: a main depth of 20 and a
        // child depth of 3 give 23. Other layers are left untouched.
        UIPanel[] allComp = go.GetComponentsInChildren<UIPanel>(true);
        for (int i = 0; i < allComp.Length; i++)
        {
            UIPanel model = allComp[i];
            if (model != null)
            {
                if (string.IsNullOrEmpty(model.sortingLayerName) || model.sortingLayerName.Equals("Default"))
                {
                    model.sortingLayerName = mainPanel.sortingLayerName; ;
                    model.depth = mainPanel.depth + model.depth;
                }
            }
        }
    }

    /// <summary>
    /// 初始化有設置紅點相關功能 規格：寫在 Page 實作
    /// </summary>
    protected virtual void InitRedPointFunc()
    {

    }

    /// <summary>
    /// 依 index 設置紅點條件
    /// </summary>
    protected void SetPageRedPoint(int nIndex, UIPageControl.CanShowRedPoint redPoint)
    {
        // nIndex is 1-based: 1 maps to m_lstPage[0]. A null delegate or an index out of range is
        // ignored.
        if (redPoint == null)
        {
            return;
        }

        nIndex -= 1;
        if (nIndex < 0 || nIndex >= m_lstPage.Count)
        {
            return;
        }
        m_lstPage[nIndex].SetRedPointDel(redPoint);
    }

    /// <summary>
    /// 销毁物体
    /// </summary>
    public void RemoveAllTab()
    {
        // The GameObjects are destroyed and m_TabList, m_lstPageOnLoad and the last tab index are
        // reset, so opening a tab again loads its page anew.
        for (int i = 0; i < m_TabList.Count; i++)
        {
            if (m_TabList[i] != null)
            {
                GameObject.Destroy(m_TabList[i]);
            }
        }
        m_TabList.Clear();
        m_lstPageOnLoad.Clear();
        LastLoadTabIndex = -1;
        // The two positional lists are also emptied so that pairing by position starts fresh.
        m_ComponentBaseList.Clear();
        m_PanelKeys.Clear();
    }

    /// <summary>
    /// 虚函数，初始化页面
    /// </summary>
    /// <param name="nIndex">从第一个Tab按钮（关联随后相应的面板）开始算，应该传递该值</param>
    protected virtual void InitPage(int nIndex, GameObject go, UIPageControl page)
    {
    }

    /// <summary>
    /// 虚函数，初始化页面，不销毁过往
    /// </summary>
    /// <param name="nIndex">从第一个Tab按钮（关联随后相应的面板）开始算，应该传递该值</param>
    protected virtual void InitPageOfCommond(int nIndex, GameObject go)
    {
    }

    /// <summary>
    /// 此功能可否显示
    /// </summary>
    protected virtual bool CanShowPage(int nId)
    {
        // nId is a FunctionBase row id, and the answer is the bit at that row's ID in
        // FunctionOpen. A missing row is logged and counts as hidden.
        var data = (Shark.Tab_FunctionBase)Shark.DataInstance<Shark.Tab_FunctionBase>.Instance.GetDataById(nId);
        if (null == data)
        {
            LogModule.ErrorLog("表 FunctionBase ID 為 " + nId + "的數據不存在");
            return false;
        }
        return BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, data.ID);
    }

    protected virtual void RefreshRedPoint(int index = -1)
    {
        // -1 refreshes every tab. Any other index is 0-based here, unlike SetPageRedPoint, and is
        // not range-checked, so an index past the end throws.
        if(index == -1)
        {
            for (int i = 0; i < m_lstPage.Count; i++)
            {
                m_lstPage[i].RefreshRedPoint();
            }
        }
        else
        {
            m_lstPage[index].RefreshRedPoint();
        }
       
    }

    private void InitPanel()
    {
        // Every list used by the tab logic comes from the pool and is returned in OnDestroy.
        m_ComponentBaseList = MyListPool<ComponentBase>.Get();
        m_PanelKeys = MyListPool<int>.Get();
        m_lstPage = MyListPool<UIPageControl>.Get();
        m_lstPageOnLoad = MyListPool<int>.Get();
        tmpListPageOnLoad = MyListPool<int>.Get();
        m_TabList = MyListPool<GameObject>.Get();
    }

    public void AddCompentList(ComponentBase component)
    {
        // Pages are expected to be added in load order so that positions line up with the
        // loaded-index lists. A component already present is not added twice.
        if (!m_ComponentBaseList.Contains(component))
        {
            m_ComponentBaseList.Add(component);
        }
    }

    #region
    /// <summary>
    /// 显示该面板：加载曾经切换过的页，或者切换打暸新页面
    /// </summary>
    protected void SetPanel()
    {
        // The cached index from UIManager is passed through unchanged.
        int index = UIManager.GetCacheUIInfo();
        SetPanel(index);
    }

    protected void SetPanel(int index)
    {
        SetPanelActive(index);
    }

    protected void SetPanel(int nCache, bool isCache)
    {
        // Example: nCache 203 is stored in the UI cache and opens tab 3, since 203 % 100 == 3. A
        // negative nCache falls back to GetFirstOpenIndex, whose default of -1 equals the initial
        // LastLoadTabIndex, so nothing happens.
        int nIndex = GetFirstOpenIndex();
        if (nCache >= 0)
        {
            UIManager.AddCacheUIInfo(nCache);
            nIndex = nCache % 100;
        }
        SetPanelActive(nIndex);
    }
    #endregion

    protected virtual int GetFirstOpenIndex()
    {
        return -1;
    }

    #region 内部方法

    /// <summary>
    /// 顯示子面板
    /// </summary>
    /// <param name="nIndex">子面板资源ID</param>
    private void SetPanelActive(int nIndex)
    {
        // Choosing the current tab again does nothing. The index is recorded before it is clamped.
        if (LastLoadTabIndex == nIndex) return;
        LastLoadTabIndex = nIndex;

        if (nIndex < 0 || nIndex > m_lstPage.Count)
        {
            // An index out of range becomes 0, which matches no button, so every button goes
            // inactive and resource SubPanelBaseId + 0 is requested.
            nIndex = 0;
        }

        for (int i = 0; i < m_lstPage.Count; i++)
        {
            if (nIndex - 1 == i)
            {
                m_lstPage[i].SetActive();
            }
            else
            {
                m_lstPage[i].SetInActive();
            }
        }

        tmpListPageOnLoad.Clear();
        tmpListPageOnLoad.AddRange(m_lstPageOnLoad); 

        //已经生成，不再LoadPanel
        if (tmpListPageOnLoad.Contains(nIndex))
        {
            // Example: pages loaded in the order [2, 1]; switching to 1 shows component [1] and
            // hides component [0].
            for (int i = 0; i < tmpListPageOnLoad.Count; i++)
            {
                if (tmpListPageOnLoad[i] == nIndex)
                {
                    if (i < m_ComponentBaseList.Count && m_ComponentBaseList[i] != null) m_ComponentBaseList[i].SetRootObjActive(true);
                }
                else
                {
                    if (i < m_ComponentBaseList.Count && m_ComponentBaseList[i] != null) m_ComponentBaseList[i].SetRootObjActive(false);
                }
            }
        }
        else
        {
            // A new tab hides all loaded pages and records its index before loading, so a second
            // click while the load is pending takes the branch above. LoadPanel takes the index
            // back out if no load starts.
            for (int i = 0; i < m_ComponentBaseList.Count; i++)
            {
                if (m_ComponentBaseList[i] != null)
                    m_ComponentBaseList[i].SetRootObjActive(false);
            }
            m_lstPageOnLoad.Add(nIndex);
            LoadPanel(nIndex);
        }
    }

    protected void SetPanelActiveOfCommond(int nIndex)
    {
        if (LastLoadTabIndex == nIndex) return;
        LastLoadTabIndex = nIndex;

        // Keyed by m_PanelKeys, which OnLoadPanel fills only when a page arrives, so a tab whose
        // load is still pending is requested again.
        if (m_PanelKeys.Contains(nIndex))
        {
            for (int i = 0; i < m_PanelKeys.Count; i++)
            {
                if (m_PanelKeys[i] == nIndex)
                {
                    if (m_ComponentBaseList.Count > i && m_ComponentBaseList[i] != null) m_ComponentBaseList[i].SetRootObjActive(true);
                }
                else
                {
                    if (m_ComponentBaseList.Count > i && m_ComponentBaseList[i] != null) m_ComponentBaseList[i].SetRootObjActive(false);
                }
            }
        }
        else
        {
            for (int i = 0; i < m_ComponentBaseList.Count; i++)
            {
                if (m_ComponentBaseList[i] != null)
                    m_ComponentBaseList[i].SetRootObjActive(false);
            }
            // A negative index is recorded as the current tab but nothing is loaded.
            if (nIndex >= 0)
                LoadPanel(nIndex);
        }
    }

    protected bool HasLoadPanel(int nIndex)
    {
        // True only after the page has arrived in common mode; default-mode pages never enter
        // m_PanelKeys.
        return m_PanelKeys.Contains(nIndex);
    }

    #endregion 内部方法
    #endregion 方法
}
