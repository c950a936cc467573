/*
 * Builds and refreshes a scrollable list of soul-stone rows for one category (TypeId), taking rows
 * from the Tab_PetSoulStone table and the player's levels from the shared PetSoulStoneData.
 * ShowPanel sets the category and focus id, rebuilds the rows through InitList, then scrolls to
 * the matching row and clips particles outside the view. InitList reuses grid children and names
 * each one after its table Id; InitBtn, OnUserBtnClick and the centering loop parse those names
 * back to find the row. Stone and item events re-run InitList while the panel is enabled, and
 * closing or disabling writes a UI cache code chosen by TypeId.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.Item;
using Games.LogicObj;
using Games.GlobeDefine;
using Games.Pet;

/// <summary>
/// 坐骑
/// </summary>
public class PetSoulStoneUILogic : ComponentBase
{
    /// <summary>
    /// 占位prefab
    /// </summary>
    private GameObject PetSoulStoneUnit = null;
    private UIGrid PetSoulStoneList = null;
    private UIScrollView ScrollView = null;
    private GameObject EffectPrefab = null;

    private int TypeId = -1;
    private int Id = 0;
    private AttributeList m_attrlist;
    private GameObject m_CommonItemPrefab;
    /// <summary>
    /// Replaced in Awake by the value from Utils.GetBitNumOfItemShowTypeList; InitList passes it to
    /// ChangeItem for every row's item icon.
    /// </summary>
    int m_petItemCtrlBitNum = 1048575;
    // 是否点击升级激活魂珠
    public bool bHasUseItem = false;

    GameObject m_PetSoulPanelItemRoot;
    /// <summary>
    /// Read through GameManager on each access, so the panel always sees the pool's current
    /// soul-stone object.
    /// </summary>
    private PetSoulStoneData PetSoulStoneData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.PetSoulStoneData;
        }
    }
    /// <summary>
    /// 初始化界面
    /// </summary>
    public override void Awake()
    {
        // InitBind must run first because every later step uses the objects it binds. OnEnable and
        // Start are then called directly, so event registration happens as part of Awake.
        InitBind();
        m_petItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(1505);
        OnEnable();
        Start();
    }

    private void Start()
    {
        // Caches 10000 + Id * 10 plus an offset per type (type 1 adds 0, type 3 adds 1, type 2
        // adds 2), so the last digit is the same tab number OnDisable writes. Example: TypeId 2,
        // Id 7 gives 10072. Any other TypeId, including the initial -1, writes nothing.
        switch (TypeId)
        {
            case 1:
                UIManager.AddCacheUIInfo(10000 + Id * 10);
                break;
            case 2:
                UIManager.AddCacheUIInfo(10000 + Id * 10 + 2);
                break;
            case 3:
                UIManager.AddCacheUIInfo(10000 + Id * 10 + 1);
                break;

        }
    }

    public override void OnEnable()
    {
        // Either event rebuilds the whole list, which also refreshes the button states through
        // InitBtn.
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddPetSoulStone, InitList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, InitList);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddPetSoulStone, InitList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, InitList);

        // Drops the stone id from the cache and keeps only the tab number for the category: type 1
        // writes 0, type 2 writes 2, type 3 writes 1.
        switch (TypeId)
        {
            case 1:
                UIManager.AddCacheUIInfo(0);
                break;
            case 2:
                UIManager.AddCacheUIInfo(2);
                break;
            case 3:
                UIManager.AddCacheUIInfo(1);
                break;
        }
    }

    public override void OnDestroy()
    {
        // Reuses OnDisable, so the events are unregistered and the cache is reset on destroy as
        // well.
        OnDisable();
    }
    /// <summary>
    /// 初始化游戏对象绑定
    /// </summary>
    void InitBind()
    {
        // The AttributeList order must be kept: 0 row prefab, 1 grid, 2 scroll view, 3 progress
        // effect prefab, 4 item icon prefab.
        m_attrlist = gameObject.GetComponent<AttributeList>();

        PetSoulStoneUnit = m_attrlist.m_lstGameObj[0];
        PetSoulStoneList = m_attrlist.m_lstGameObj[1].GetComponent<UIGrid>();
        ScrollView = m_attrlist.m_lstGameObj[2].GetComponent<UIScrollView>();
        EffectPrefab = m_attrlist.m_lstGameObj[3];
        m_CommonItemPrefab = m_attrlist.m_lstGameObj[4];

        List<UIButton> btnList = m_attrlist.m_lstUIButton;
        // The close handler is bound only when at least one button is listed.
        if (btnList.Count > 0)
        {
            m_attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClosePetSoulStonePanel));
        }
    }

    void OnClosePetSoulStonePanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        this.ClosePanel();
    }

    /// <summary>
    /// An nId of zero or less is stored as Id 0, but the centering loop below compares against the
    /// raw nId.
    /// </summary>
    public void ShowPanel(int nTypeId, int nId = -1)
    {
        this.bHasUseItem = false;
        TypeId = nTypeId;
        Id = nId > 0 ? nId : 0;

        UIAnimationUtil.AddPopUIAnimation(1, this.gameObject, false);

        // The list is rebuilt before Reposition and ResetPosition so the layout and scroll bounds
        // cover the final set of rows.
        InitList();

        PetSoulStoneList.Reposition();
        ScrollView.ResetPosition();

        // 居中
        for (int i = 0; i < PetSoulStoneList.transform.childCount; ++i)
        {
            // Children that are hidden because the list got shorter have empty names, fail the
            // parse and are skipped. Active rows fill the first indexes, so i is the row's
            // position in the grid.
            int id = -1;
            if (!int.TryParse(PetSoulStoneList.transform.GetChild(i).name, out id))
            {
                continue;
            }

            if (id == nId)
            {
                // The offset is the row index times the cell height. Example: row 3 with
                // cellHeight 120 scrolls by 360, and RestrictWithinBounds then clamps it at the
                // list end.
                UIManager.SetScrollViewOffset(ScrollView, i * PetSoulStoneList.cellHeight);
                ScrollView.RestrictWithinBounds(true);
                break;
            }
        }

        // Runs after the scroll offset is set, so clipping uses the final view position.
        UIParticleClip[] uiParticleClips = ScrollView.transform.GetComponentsInChildren<UIParticleClip>();//获取所有特效组件
        for (int i = 0; i < uiParticleClips.Length; ++i)
        {
            uiParticleClips[i].Clip();//剔除在裁剪范围外的特效
        }
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    public void ClosePanel()
    {
        // Writes the same tab-only cache codes as OnDisable for each TypeId.
        gameObject.SetActive(false);
        switch (TypeId)
        {
            case 1:
                UIManager.AddCacheUIInfo(0);
                break;
            case 2:
                UIManager.AddCacheUIInfo(2);
                break;
            case 3:
                UIManager.AddCacheUIInfo(1);
                break;
        }
    }

    void ClosePetStonePanel()
    {
        gameObject.SetActive(false);
    }


    /// <summary>
    /// 购买或使用按钮点击
    /// </summary>
    public void OnUserBtnClick(GameObject go)
    {
        // The clicked object's name is the row's table Id. Names that are not numbers end the
        // click with no action.
        int id = -1;
        if (!int.TryParse(go.name, out id))
        {
            return;
        }
        // A request is sent only when CanLevelUp allows it. bHasUseItem is set only on that path,
        // and ShowPanel clears it.
        if (!this.PetSoulStoneData.CanLevelUp(id)) return;
        this.bHasUseItem = true;
        Games.Pet.PetData.SendBatchUseItemMsg(id, QuickUseSoulStoneType.Pet);

    }

    private void InitList()
    {
        int nIndex = 0;
        // nIndex counts the rows shown for this TypeId so far and is also the next grid child to
        // reuse.
        List<Shark.Tab_PetSoulStone> tList = DataInstance<Shark.Tab_PetSoulStone>.Instance.ListData;
        for (int i = 0; i < tList.Count; ++i)
        {
            if (tList[i].Type != this.TypeId) continue;

            GameObject goChild = null;
            Transform child = null;
            // Existing children are reused in order. Extra children left from a longer list are
            // hidden after this loop.
            if (nIndex < PetSoulStoneList.transform.childCount)
            {
                goChild = PetSoulStoneList.transform.GetChild(nIndex).gameObject;
                child = goChild.transform;
                goChild.SetActive(true);
            }
            if (goChild == null)
            {
                // A new row is parented under the grid with its local transform reset, so the grid
                // alone decides where it sits.
                goChild = GameObject.Instantiate(PetSoulStoneUnit);
                child = goChild.transform;
                child.parent = PetSoulStoneList.transform;
                child.localPosition = Vector3.zero;
                child.localRotation = Quaternion.identity;
                child.localScale = Vector3.one;
            }
            
            // The row's name carries its table Id; every later lookup by row depends on this.
            goChild.name = tList[i].Id.ToString();
            UIEventListener uiEL = UIEventListener.Get(goChild);
            // Assigning the delegate instead of adding to it replaces the old handler, so a reused
            // row does not collect duplicate click handlers.
            uiEL.onClick = OnUserBtnClick;
            nIndex++;

            int nCurLevel = this.PetSoulStoneData.GetPetSoulStoneLevel(tList[i].Id);
            // When locked, the attribute lines are hidden and the unlock hint is shown further
            // down.
            bool bLock = !this.PetSoulStoneData.IsUnLock(tList[i].Id);

            // The button label's dictionary id is 36031 unless client config 1122 exists with
            // Param 1, in which case it is 36030.
            int cliTable = 36031;
            Tab_ClientConfig clientConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(1122);
            if (clientConfig != null)
            {
                if (clientConfig.Param == 1)
                    cliTable = 36030;
            }
            Transform t = child.Find("UseBtn/1");
            if (t != null)
            {
                UILabel l = t.GetComponent<UILabel>();
                l.text = StrDictionary.GetClientDictionaryString(cliTable);
            }

            // The item icon child is created once per row and found by its name "Item" on later
            // rebuilds.
            t = child.Find("Item");
            if (t == null)
            {
                t = GameObject.Instantiate(m_CommonItemPrefab, child).transform;
                t.parent = child;
                t.localPosition = new Vector3(-342, 0, 0);
                t.gameObject.name = "Item";
                t.gameObject.SetActive(true);
            }

            UIItemCtrl item = CheckAndAddComp<UIItemCtrl>(t.gameObject);
            if (item != null)
            {
                // The row's existing CItem is reused when present and cleared before it gets the
                // table item id and the backpack count. The needed count is fixed at 1.
                CItem ctemp = item.Item;
                if (ctemp == null)
                {
                    ctemp = new CItem();
                }
                ctemp.CleanUp();
                ctemp.ItemId = tList[i].ItemID;
                int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tList[i].ItemID);
                ctemp.ItemCount = itemCount;

                item.SetNeedCount(1);
                item.ChangeItem(ctemp, m_petItemCtrlBitNum);
                item.SetBtnOnClickNoneBtn();
            }

            t = child.Find("ExpBg");
            if (t != null)
            {
                // This is the fill fraction of current level over max level. Example: level 3 of
                // 10 gives 0.3.
                float nValue = nCurLevel / (float)tList[i].Level;

                UIProgressBar pBar = t.GetComponent<UIProgressBar>();
                if (pBar != null)
                {
                    pBar.Set(nValue, true);
                }

                Transform tCTemp = t.Find("Level");
                if (tCTemp != null)
                {
                    UILabel lb = tCTemp.GetComponent<UILabel>();
                    if (lb != null)
                    {
                        UIManager.SetLabel(lb, nCurLevel + "/" + tList[i].Level);
                    }
                }

                tCTemp = t.Find("Exp");
                if (tCTemp != null)
                {
                    UISprite sp = tCTemp.GetComponent<UISprite>();
                    if (sp != null)
                    {
                        tCTemp = tCTemp.Find("EffectRoot");
                        if (tCTemp != null)
                        {
                            // The effect shows only while the stone is partly levelled, neither at
                            // 0 nor at max.
                            tCTemp.gameObject.SetActive(nCurLevel > 0 && nCurLevel < tList[i].Level);

                            GameObject goTTemp = null;
                            if (0 == tCTemp.childCount)
                            {
                                goTTemp = GameObject.Instantiate(EffectPrefab, tCTemp);
                            }
                            else
                            {
                                goTTemp = tCTemp.GetChild(0).gameObject;
                            }
                            // The effect sits at minWidth plus the fill fraction of the rest of
                            // the width. Example: minWidth 20, width 220 and fraction 0.3 place it
                            // at x = 20 + 200 * 0.3 = 80.
                            goTTemp.transform.localPosition = new Vector3(sp.minWidth + (sp.width - sp.minWidth) * nValue, 0, 0);
                        }
                    }
                }
            }

            // Counts the attribute entries with a non-negative id. Negative ids are skipped and
            // not counted, and entry j always maps to the child AtrBg/j.
            int nIndexTemp = 0;
            for (int j = 0; j < tList[i].AttrIDList.Count; ++j)
            {
                if(tList[i].AttrIDList[j] < 0)
                {
                    continue;
                }

                t = child.Find("AtrBg/" + j.ToString());
                if (t != null)
                {
                    if (bLock)
                    {
                        t.gameObject.SetActive(false);
                    }
                    else
                    {
                        t.gameObject.SetActive(true);
                        string nTxt = ChatTool.SetTextColor("[98d5ea]", StrDictionary.GetClientDictionaryString(tList[i].AttrIDList[j]));
                        // The shown value is the per-level value times the current level. Example:
                        // 15 per level at level 4 shows +60.
                        nTxt += ChatTool.SetTextColor("[34BA45]", " +" + UIManager.GetAttrValueTxt(tList[i].AttrList[j] * nCurLevel, (EPropertyType)tList[i].AttrIDList[j]));
                        UILabel lb = t.GetComponent<UILabel>();
                        UIManager.SetLabel(lb, nTxt);
                    }
                }

                ++nIndexTemp;
            }

            // Only when exactly four entries are counted, list entry 3 is also shown in the
            // SpecAtr line, with the same lock rule.
            if (nIndexTemp == 4)
            {
                int idxTemp = nIndexTemp - 1;
                t = child.Find("SpecAtr");
                if (t != null)
                {
                    if (bLock)
                    {
                        t.gameObject.SetActive(false);
                    }
                    else
                    {
                        t.gameObject.SetActive(true);
                        string nTxt = ChatTool.SetTextColor("[98d5ea]", StrDictionary.GetClientDictionaryString(tList[i].AttrIDList[idxTemp]));
                        nTxt += ChatTool.SetTextColor("[34BA45]", " +" + UIManager.GetAttrValueTxt(tList[i].AttrList[idxTemp] * nCurLevel, (EPropertyType)tList[i].AttrIDList[idxTemp]));
                        UILabel lb = t.GetComponent<UILabel>();
                        UIManager.SetLabel(lb, nTxt);
                    }
                }
            }

            // Hides the AtrBg children from the counted total up to the list length. Example: 5
            // entries with 2 counted hides AtrBg/2 to AtrBg/4.
            for (int idxTemp = nIndexTemp; idxTemp < tList[i].AttrIDList.Count; ++idxTemp)
            {
                t = child.Find("AtrBg/" + idxTemp);
                if (t != null)
                {
                    t.gameObject.SetActive(false);
                }
            }

            t = child.Find("AtrBg");
            if (t != null)
            {
                UITable tl = t.GetComponent<UITable>();
                if (tl != null)
                {
                    // Asks the table to lay itself out again after the attribute lines change
                    // visibility.
                    tl.repositionNow = true;
                }
            }

            t = child.Find("MaxLevel");
            if (t != null)
            {
                // The max-level marker shows once the level has reached the table's Level.
                t.gameObject.SetActive(this.PetSoulStoneData.GetPetSoulStoneLevel(tList[i].Id) >= tList[i].Level);
            }

            t = child.Find("Unlock");
            if (t != null)
            {
                t.gameObject.SetActive(bLock);
                if (bLock)
                {
                    // UnlockLimit is looked up in a different table for each category: type 1
                    // shows the pet Step, type 2 the star-soul unit name, and type 3 the name
                    // placed between two dictionary strings. A missing row leaves the text as it
                    // was.
                    if (tList[i].Type == 1)
                    {
                        Shark.Tab_PetBase tabPet = DataInstance<Shark.Tab_PetBase>.Instance.GetDataById(tList[i].UnlockLimit);
                        if (tabPet != null)
                        {
                            UIManager.SetLabel(t.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(2551, tabPet.Step));
                        }
                    }
                    else if (tList[i].Type == 2)
                    {
                        Tab_StarSoulUnitBase tab = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(tList[i].UnlockLimit);
                        if (tab != null)
                        {
                            UIManager.SetLabel(t.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(11809, tab.Name));
                        }
                    }
                    else if (tList[i].Type == 3)
                    {
                        Tab_TianDaoShengYuan tab = DataInstance<Tab_TianDaoShengYuan>.Instance.GetDataById(tList[i].UnlockLimit);
                        if (tab != null)
                        {
                            UIManager.SetLabel(t.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(4596) + tab.Name + StrDictionary.GetClientDictionaryString(4597));
                        }
                    }
                }
            }

            t = child.Find("bg");
            if (t != null)
            {
                // nIndex has already been counted up for this row, so the first row (1) shows its
                // background and the second hides it, alternating from there.
                if (nIndex % 2 == 0)
                {
                    t.gameObject.SetActive(false);
                }
                else
                {
                    t.gameObject.SetActive(true);
                }
            }
        }

        for (int k = nIndex; k < PetSoulStoneList.transform.childCount; ++k)
        {
            Transform extra = PetSoulStoneList.transform.GetChild(k);
            extra.gameObject.SetActive(false);
            // Clearing the name makes the hidden rows fail the number parse in InitBtn and in
            // ShowPanel centering.
            extra.name = string.Empty;
        }

        // Runs only after every row is named, because InitBtn finds each row's table entry by its
        // name.
        InitBtn();
    }

    /// <summary>
    /// 重构Btn
    /// </summary>
    void InitBtn()
    {
        for (int i = 0; i < PetSoulStoneList.transform.childCount; ++i)
        {
            Transform t = PetSoulStoneList.transform.GetChild(i);
            int tid = -1;

            if (!int.TryParse(t.name, out tid))
            {
                continue;
            }

            Tab_PetSoulStone tab = DataInstance<Tab_PetSoulStone>.Instance.GetDataById(tid);

            if (tab == null)
                continue;

            Transform tbtn = t.Find("UseBtn");
            if (tbtn != null)
            {
                bool canLvUp = this.PetSoulStoneData.CanLevelUp(tid);
                // The use button shows while the level is below max. It is enabled, and its red
                // point shown, only when CanLevelUp is true.
                tbtn.gameObject.SetActive(this.PetSoulStoneData.GetPetSoulStoneLevel(tid) < tab.Level);
                UIButton ub = tbtn.GetComponent<UIButton>();
                if (ub != null)
                {
                    ub.isEnabled = canLvUp;
                    ColorManager.SetBtnLabelColor(ub);
                    // Clears the old handlers before adding one, so rebuilds do not stack clicks;
                    // the row object is passed so OnUserBtnClick can parse its name.
                    ub.onClick.Clear();
                    ub.onClick.Add(new EventDelegate(OnUserBtnClick, t.gameObject));
                }

                Transform icon = tbtn.Find("RedPoint");
                if (icon != null)
                {
                    icon.gameObject.SetActive(canLvUp);
                }
            }
        }
    }

    public void Show(bool status)
    {
        UIChecker.SetActive(gameObject, status);
    }
}
