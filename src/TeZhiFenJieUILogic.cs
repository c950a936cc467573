/*
 * Drives the TeZhi decomposition screen. It sorts the player's TeZhi bag in place and cuts it into
 * six-item rows for a wrap-content scroll view. m_CacheList holds the items currently marked for
 * decomposition. A refresh preselects items according to the chosen filter, and grid clicks arrive
 * through Event_SelectTeZhiFenJieItem to add or remove entries. After every change to the marked
 * set, the point total and the decompose button state are recomputed. Decomposing sends the marked
 * GUIDs to XingHunData.DecomposeTeZhiItem and closes the UI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Shark;

public class TeZhiFenJieUILogic : ComponentBase
{
    /// <summary>
    /// Saved as its int in PlayerPreferenceData.TeZhiFenJieSift and cast back in Awake, so the
    /// member order must stay fixed or saved filters will map to the wrong value.
    /// </summary>
    private enum EFenJieSiftType
    {
        Type_All,
        Type_Blue,
        Type_Purple,
        Type_Orange,
        Type_Red,
        Type_Gold
    }
    /// <summary>
    /// Ordering rule: items with a nonzero Component come before Component 0 items. Among nonzero
    /// items, higher Quality comes first, then lower Component. Example: x (Component 0, Quality 5)
    /// against y (Component 3, Quality 2) takes the mixed branch, returns 3 - 0 = 3, and so places
    /// x after y.
    /// </summary>
    private class FenJieCompare : IComparer<SMDTeZhiItem>
    {
        public int Compare(SMDTeZhiItem x, SMDTeZhiItem y)
        {
            // Items without a table row are sorted after all others; the refresh skips them.
            Tab_XingHunItemBase xitem = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(x.Id);
            Tab_XingHunItemBase yitem = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(y.Id);
            if (xitem == null || yitem == null)
            {
                if (xitem == null && yitem == null)
                    return 0;
                return xitem == null ? 1 : -1;
            }

            // Both items have a component, so quality decides descending and component number
            // breaks ties ascending.
            if (xitem.Component != 0 && yitem.Component != 0)
            {
                if (xitem.Quality != yitem.Quality)
                    return yitem.Quality - xitem.Quality;
                if (xitem.Component != yitem.Component)
                    return xitem.Component - yitem.Component;
                return 0;
            }
            else
            {
                // At least one Component is 0, so the larger Component goes first, which pushes
                // Component 0 items to the end; quality descending breaks ties.
                if (xitem.Component != yitem.Component)
                    return yitem.Component - xitem.Component;
                if (xitem.Quality != yitem.Quality)
                    return yitem.Quality - xitem.Quality;
                return 0;
            }
        }
    }
    private UIScrollView m_ScrollView;
    private UICustomWrapContent m_WrapContent;
    private UILabel m_SiftName;
    private GameObject m_Arrow;
    private GameObject m_SiftPanel;
    private UILabel m_FenJiePoint;
    private UIButton m_FenJieBtn;
    private UIWrapContentHelper m_WrapContentHelper;

    /// <summary>
    /// Display rows of up to BAG_COLUMNS items. The row index equals the wrap-content index passed
    /// to OnRenderWrapContent. Rows are built from the whole sorted bag, not from the filter
    /// result.
    /// </summary>
    private List<List<SMDTeZhiItem>> m_BagList = new List<List<SMDTeZhiItem>>();
    /// <summary>
    /// Items marked for decomposition, matched by Guid. The refresh fills this list,
    /// SelectTeZhiFenJieItem edits it, UpdateFenJiePoint sums it and FenJieBtnOnClick sends it.
    /// </summary>
    private List<SMDTeZhiItem> m_CacheList = new List<SMDTeZhiItem>();

    private const int BAG_COLUMNS = 6;   // 装备背包列数
    private const int BAG_CAPACITY = 300;   // 装备背包容量

    private void InitInspector()
    {
        // Controls are taken by fixed position from the prefab's AttributeList. Reordering the
        // prefab lists binds handlers to the wrong buttons.
        AttributeList al = GetAttrList();
        List<GameObject> gameObjectList = al.m_lstGameObj;
        m_ScrollView = gameObjectList[0].GetComponent<UIScrollView>();
        m_WrapContent = gameObjectList[1].GetComponent<UICustomWrapContent>();
        m_Arrow = gameObjectList[2];
        m_SiftPanel = gameObjectList[3];

        m_SiftName = al.m_lstLabel[0];
        m_FenJiePoint = al.m_lstLabel[1];
        m_FenJieBtn = al.m_lstUIButton[0];
        UIButton p_closeBtn = al.m_lstUIButton[1];
        EventDelegate closeEvt = new EventDelegate(CloseBtnOnClick);
        p_closeBtn.onClick.Add(closeEvt);

        UIButton siftbtn = al.m_lstUIButton[2];
        EventDelegate siftEvt = new EventDelegate(ShowSfitPanel);
        siftbtn.onClick.Add(siftEvt);

        UIButton p_redbtn = al.m_lstUIButton[3];
        EventDelegate redEvt = new EventDelegate(RedBtnOnClick);
        p_redbtn.onClick.Add(redEvt);

        UIButton p_orangebtn = al.m_lstUIButton[4];
        EventDelegate orangeEvt = new EventDelegate(OrangeBtnOnClick);
        p_orangebtn.onClick.Add(orangeEvt);

        UIButton p_purplebtn = al.m_lstUIButton[5];
        EventDelegate purpleEvt = new EventDelegate(PurpleBtnOnClick);
        p_purplebtn.onClick.Add(purpleEvt);

        UIButton p_bluebtn = al.m_lstUIButton[6];
        EventDelegate blueEvt = new EventDelegate(BlueBtnOnClick);
        p_bluebtn.onClick.Add(blueEvt);

        UIButton p_allbtn = al.m_lstUIButton[7];
        EventDelegate allEvt = new EventDelegate(AllBtnOnClicl);
        p_allbtn.onClick.Add(allEvt);

        UIButton p_fenjiebtn = al.m_lstUIButton[8];
        EventDelegate fenjieEvt = new EventDelegate(FenJieBtnOnClick);
        p_fenjiebtn.onClick.Add(fenjieEvt);
    }

    public override void Awake()
    {
        // Must run first, because the wrap helper below needs m_WrapContent.
        InitInspector();

        this.m_WrapContentHelper = UIWrapContentHelper.Create(m_WrapContent);
        // The render callback is set before SetTeZhiSift, whose refresh asks the helper to draw
        // rows.
        this.m_WrapContentHelper.OnRenderEvent = this.OnRenderWrapContent;

        // The saved filter is reused only when the stored last GUID matches the current main
        // player; otherwise it resets to Type_All. bIsDefault is true here, so items for which
        // IsBetter returns true are left unmarked.
        if (PlayerPreferenceData.LastGuid != Singleton<ObjManager>.Instance.MainPlayer.GUID)
        {
            PlayerPreferenceData.TeZhiFenJieSift = 0;
            SetTeZhiSift(EFenJieSiftType.Type_All, true);
        }
        else
            SetTeZhiSift((EFenJieSiftType)PlayerPreferenceData.TeZhiFenJieSift, true);
        // Runs after the refresh, because the refresh rebuilt m_CacheList.
        UpdateFenJiePoint();
        // Registers the selection handler; OnDestroy undoes it through OnDisable.
        OnEnable();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<SMDTeZhiItem, bool>(EEventType.Event_SelectTeZhiFenJieItem, SelectTeZhiFenJieItem);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<SMDTeZhiItem, bool>(EEventType.Event_SelectTeZhiFenJieItem, SelectTeZhiFenJieItem);
    }

    /// <summary>
    /// Linear scan by Guid over the marked list. Rendering calls it once for each filled cell.
    /// </summary>
    private bool IsContains(long lGuid)
    {
        for (int i = 0; i < m_CacheList.Count; ++i)
        {
            if (m_CacheList[i].Guid == lGuid)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Called by the wrap helper with a reused row object and its row index. Each row object must
    /// have at least BAG_COLUMNS children, one per column.
    /// </summary>
    private void OnRenderWrapContent(GameObject vObj, int nIndex)
    {
        if (vObj == null)
            return;
        Transform tGroupTr = vObj.transform;
        if (nIndex >= m_BagList.Count) // 空表格
        {           
            vObj.SetActive(true);
            for (int i = 0; i < BAG_COLUMNS; ++i)
            {
                GameObject go = tGroupTr.GetChild(i).gameObject;
                go.SetActive(true);
                TeZhiItemCtrl item = this.CheckAndAddComp<TeZhiItemCtrl>(go, true, null);
                // A null item clears the icon, quality, bind and better marks and deselects the
                // cell.
                item.ChangeItem((SMDTeZhiItem)null, false, false);
            }
        }
        else // 有数据表格行
        {
            vObj.SetActive(true);
            List<SMDTeZhiItem> aList = m_BagList[nIndex];            
            for (int j = 0; j < BAG_COLUMNS; ++j)
            {
                GameObject go = tGroupTr.GetChild(j).gameObject;
                go.SetActive(true);
                // The last row may be short; columns beyond its length are cleared so a reused row
                // shows no stale items.
                if (j < aList.Count)
                {
                    SMDTeZhiItem item = aList[j];
                    if (item != null)
                    {
                        TeZhiItemCtrl tBagItem = this.CheckAndAddComp<TeZhiItemCtrl>(go, true, null);
                        tBagItem.ChangeItem(item, true, false);
                        // Rebinds the cell click to the decomposition toggle instead of any
                        // earlier handler.
                        tBagItem.SetFenJieBtn();
                        // ChangeItem always deselects, and row objects are recycled while
                        // scrolling, so the selection mark must be restored from m_CacheList on
                        // every render.
                        if (IsContains(item.Guid))
                        {
                            tBagItem.SetSelect(true);
                        }
                        else
                        {
                            tBagItem.SetSelect(false);
                        }                          
                    }
                }
                else // 防止空行异常
                {
                    this.CheckAndAddComp<TeZhiItemCtrl>(go, true, null).ChangeItem((SMDTeZhiItem)null, false, false);
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds both the marked set and the display rows. Any manual picks are discarded, and the
    /// grid scroll is reset.
    /// </summary>
    private void RefreshTeZhiBagBySift(EFenJieSiftType eType,bool bIsDefault)
    {
        List<SMDTeZhiItem> items = GameManager.gameManager.PlayerDataPool.XingHunData.TeZhiBagList;
        FenJieCompare com = new FenJieCompare();
		// Sorts the list held in PlayerDataPool in place, so other readers of TeZhiBagList also
		// see this order.
		items.Sort(com);
        m_CacheList.Clear();
        m_BagList.Clear();

        for (int i = 0; i < items.Count; i++)
        {
            SMDTeZhiItem item = items[i];
            Tab_XingHunItemBase tabItem = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(item.Id);
            // Items without a table row are neither marked nor counted, but they still appear in
            // the grid rows below.
            if (tabItem == null)
                continue;
            // Component 0 items are marked under every filter.
            if (tabItem.Component == 0)
            {                
                m_CacheList.Add(item);
            }
            switch (eType)
            { 
                case EFenJieSiftType.Type_All:
                    if (tabItem.Component != 0)
                    {
                        // bIsDefault is true only from Awake. Filter buttons pass false, which
                        // also marks items for which IsBetter returns true.
                        if (bIsDefault)
                        {
                            if (!GameManager.gameManager.PlayerDataPool.XingHunData.IsBetter(item.Id))
                            {
                                m_CacheList.Add(item);
                            }
                        }
                        else
                            m_CacheList.Add(item);
                    }
                    break;
                case EFenJieSiftType.Type_Blue:
                    // Each colour filter marks component items up to a quality cap: Blue up to 2,
                    // Purple 3, Orange 4, Red 5. Example: a Quality 3 item is marked under Purple
                    // but not under Blue.
                    if(tabItem.Quality <= 2)
                    {
                        if (tabItem.Component != 0)
                        {
                            if (bIsDefault)
                            {
                                if (!GameManager.gameManager.PlayerDataPool.XingHunData.IsBetter(item.Id))
                                {
                                    m_CacheList.Add(item);
                                }
                            }
                            else
                                m_CacheList.Add(item);
                        }
                    }
                    break;
                case EFenJieSiftType.Type_Purple:
                    if (tabItem.Quality <= 3)
                    {
                        if (tabItem.Component != 0)
                        {
                            if (bIsDefault)
                            {
                                if (!GameManager.gameManager.PlayerDataPool.XingHunData.IsBetter(item.Id))
                                {
                                    m_CacheList.Add(item);
                                }
                            }
                            else
                                m_CacheList.Add(item);
                        }
                    }
                    break;
                case EFenJieSiftType.Type_Orange:
                    if (tabItem.Quality <= 4)
                    {
                        if (tabItem.Component != 0)
                        {
                            if (bIsDefault)
                            {
                                if (!GameManager.gameManager.PlayerDataPool.XingHunData.IsBetter(item.Id))
                                {
                                    m_CacheList.Add(item);
                                }
                            }
                            else
                                m_CacheList.Add(item);
                        }
                    }
                    break;
                case EFenJieSiftType.Type_Red:
                    if (tabItem.Quality <= 5)
                    {
                        if (tabItem.Component != 0)
                        {
                            if (bIsDefault)
                            {
                                if (!GameManager.gameManager.PlayerDataPool.XingHunData.IsBetter(item.Id))
                                {
                                    m_CacheList.Add(item);
                                }
                            }
                            else
                                m_CacheList.Add(item);
                        }
                    }
                    break;
            }            
        }

        // 刷新背包行数
        int nRowLen = items.Count / BAG_COLUMNS;           // 行数
        // Example: 14 items give nRowLen 2 and nColumnOffset 2, so the rows hold 6, 6 and 2 items.
        int nColumnOffset = items.Count % BAG_COLUMNS;      // 列偏移
        for (int k = 0; k < nRowLen; ++k)
        {
            List<SMDTeZhiItem> aryItems = new List<SMDTeZhiItem>();
            for (int n = 0; n < BAG_COLUMNS; ++n)
            {                
                // Reads from the full sorted bag, so the grid shows every item regardless of the
                // filter.
                aryItems.Add(items[k * BAG_COLUMNS + n]);
            }
            m_BagList.Add(aryItems);
        }
        if (nColumnOffset > 0)
        {
            List<SMDTeZhiItem> aryItems = new List<SMDTeZhiItem>();
            for (int n = 0; n < nColumnOffset; ++n)
            {  
                aryItems.Add(items[nRowLen * BAG_COLUMNS + n]);
            }
            m_BagList.Add(aryItems);
        }

        // Resets the scroll before refreshing so the view starts on the first rebuilt row.
        m_WrapContentHelper.ResetScroll();
        m_WrapContentHelper.Refresh(50);
    }

    /// <summary>
    /// Handler for Event_SelectTeZhiFenJieItem, fired by a cell's decomposition toggle. bIsAdd is
    /// true when the cell was unselected before the click.
    /// </summary>
    private void SelectTeZhiFenJieItem(SMDTeZhiItem vItem,bool bIsAdd)
    {
        if(bIsAdd)
        {        
            // Appended without a Guid check; the cell's own select flag keeps add and remove
            // alternating for the same item.
            m_CacheList.Add(vItem);
        }
        else
        {
            // Removes only the first entry whose Guid matches.
            for(int i = 0; i < m_CacheList.Count;i ++)
            {
                if(m_CacheList[i].Guid == vItem.Guid)
                {
                    m_CacheList.RemoveAt(i);
                    break;
                }
            }
        }
        UpdateFenJiePoint();
    }

    /// <summary>
    /// Sums Exp over the marked items that have a table row. Example: marked items with Exp 10 and
    /// 25 give 35, and the button is enabled.
    /// </summary>
    public void UpdateFenJiePoint()
    {
        int nFenJiePoint = 0;
        for(int i = 0; i < m_CacheList.Count;i ++)
        {
            Tab_XingHunItemBase item = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(m_CacheList[i].Id);
            if (item == null)
                continue;
            nFenJiePoint += item.Exp;
        }
        // A total of zero or less disables the decompose button, including when nothing is marked.
        if(nFenJiePoint <= 0)
        {                       
            m_FenJieBtn.isEnabled = false;
            m_FenJieBtn.normalSprite = "1_public_btne_0";
            m_FenJieBtn.disabledSprite = "1_public_btne_0";
        }
        else
        {
            m_FenJieBtn.isEnabled = true;
            m_FenJieBtn.normalSprite = "1_public_btne_1";
            m_FenJieBtn.disabledSprite = "1_public_btne_1";
        }
        m_FenJiePoint.text = nFenJiePoint.ToString();
    }
    /// <summary>
    /// Saves the filter, updates its label, then refreshes. The refresh replaces m_CacheList, so
    /// callers must call UpdateFenJiePoint afterwards, as Awake and the filter handlers do.
    /// </summary>
    private void SetTeZhiSift(EFenJieSiftType eType,bool bIsDefault)
    {        
        PlayerPreferenceData.TeZhiFenJieSift = (int)eType;
        SetSiftName(eType);
        RefreshTeZhiBagBySift(eType,bIsDefault);        
    }

    private void SetSiftName(EFenJieSiftType eType)
    {
        switch(eType)
        {
            case EFenJieSiftType.Type_All:
                m_SiftName.text = StrDictionary.GetClientDictionaryString(1662486);
                break;
            case EFenJieSiftType.Type_Blue:
                m_SiftName.text = StrDictionary.GetClientDictionaryString(1662487);
                break;
            case EFenJieSiftType.Type_Purple:
                m_SiftName.text = StrDictionary.GetClientDictionaryString(1662488);
                break;
            case EFenJieSiftType.Type_Orange:
                m_SiftName.text = StrDictionary.GetClientDictionaryString(1662384);
                break;
            case EFenJieSiftType.Type_Red:
                m_SiftName.text = StrDictionary.GetClientDictionaryString(1662383);
                break;
        }
    }
    public void ShowSfitPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        this.m_SiftPanel.SetActive(true);
        // The arrow rotation tracks the panel: 0 when the panel is open, 180 when it is closed, as
        // set in CloseSfitPanel.
        this.m_Arrow.transform.localRotation = Quaternion.Euler(0, 0, 0);        
    }
    public void CloseSfitPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        this.m_SiftPanel.SetActive(false);
        this.m_Arrow.transform.localRotation = Quaternion.Euler(0, 0, 180);        
    }

    /// <summary>
    /// Every filter button follows the same sequence: sound, apply the filter without the IsBetter
    /// exclusion, close the panel, recompute points.
    /// </summary>
    public void AllBtnOnClicl()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        this.SetTeZhiSift(EFenJieSiftType.Type_All,false);
        CloseSfitPanel();
        UpdateFenJiePoint();
    }

    public void BlueBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        this.SetTeZhiSift(EFenJieSiftType.Type_Blue,false);
        CloseSfitPanel();
        UpdateFenJiePoint();
    }

    public void PurpleBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        this.SetTeZhiSift(EFenJieSiftType.Type_Purple,false);
        CloseSfitPanel();
        UpdateFenJiePoint();
    }

    public void OrangeBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        SetTeZhiSift(EFenJieSiftType.Type_Orange,false);
        CloseSfitPanel();
        UpdateFenJiePoint();
    }

    public void RedBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        SetTeZhiSift(EFenJieSiftType.Type_Red,false);
        CloseSfitPanel();
        UpdateFenJiePoint();
    }   

    public void HelpBtnOnClick()
    {        
        string strHelpContent = StrDictionary.GetClientDictionaryString(1662489);
        string strHelpTitle = StrDictionary.GetClientDictionaryString(1662490);
        HelpTipsUI.OpenWaitBox(strHelpTitle, strHelpContent);
    }

    /// <summary>
    /// Passes the GUIDs of all marked items in list order. The UI closes whether or not anything
    /// was sent.
    /// </summary>
    public void FenJieBtnOnClick()
    {
        if(m_CacheList.Count > 0)
        {
            List<long> FenJieList = new List<long>();
            for(int i = 0; i < m_CacheList.Count;i ++)
            {
                FenJieList.Add(m_CacheList[i].Guid);
            }
            GameManager.gameManager.PlayerDataPool.XingHunData.DecomposeTeZhiItem(FenJieList);
        }
        CloseBtnOnClick();
    }

    public void CloseBtnOnClick()
    {
        UIManager.CloseUI(UIInfo.TeZhiFenJieUI);
    }
}
