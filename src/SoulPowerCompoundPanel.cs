/*
 * Drives a two-level list of soul power compound recipes: parent rows come from the compound type
 * list given to Init, and child rows are made from each parent's ChildList template for the
 * Tab_ItemCompoundBase rows whose Type lies in the 1200s. Clicking a parent toggles its ChildList
 * and selects a child; clicking a child stores its id in m_CurId, and InitComposePanel fills the
 * target, material slots, base attributes and rate label from the table and backpack, caching
 * material and bind flags. The compose buttons call Continue, which checks those cached flags, bag
 * space and money before sending CG_NewCompound_Ask. The GC_NewCompound_Ret handler registered in
 * OnEnable refreshes the panel after a successful compound.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using Shark;
using Games.Item;

public class SoulPowerCompoundPanel : ComponentBase
{
    private UITable m_CompoundList;
    private UIScrollView m_ScrollView;
    private UIItemCtrl m_TargetItemCtrl;
    private UIItemCtrl m_MatItemCtrl;
    private UIItemCtrl m_CompoundItemCtrl1;
    private UIItemCtrl m_CompoundItemCtrl2;
    private GameObject m_CompoundItemPrefab;
    private Transform m_EffectParent;
    private UILabel m_TargetName;
    private UILabel m_RateLabel;
    private GameObject m_BtnPanel;
    private UIScrollView m_InfoScrollView;
    private GameObject m_BaseAttrRoot;
    private GameObject m_BaseAttrTip;
    /// <summary>
    /// Display bit mask handed to every UIItemCtrl.ChangeItem call; Awake overwrites this initial
    /// value with the mask computed for show type list 1601.
    /// </summary>
    private int m_BitNum = 1048575;
    /// <summary>
    /// Id of the selected Tab_ItemCompoundBase row; -1 means nothing is selected, and
    /// InitComposePanel then locks the slots and hides the buttons.
    /// </summary>
    private int m_CurId = -1;
    /// <summary>
    /// Stays true until a child is selected or an already open parent is clicked again;
    /// InitLeftPanel only acts while it is still true.
    /// </summary>
    private bool isFold = true;
    private string m_SuccessEffect = "WSUIeffect/WS_UI_hecheng_02";
    /// <summary>
    /// Two format arguments passed to help string 25552 in OnHelpBtnClick.
    /// </summary>
    private string[] m_HelpParms = {string.Empty, string.Empty};
    //certain item compound state
    private int m_TargetId;
    /// <summary>
    /// Set by InitComposePanel and read by Continue, so it describes the backpack as it was at the
    /// last panel refresh, not at the moment of the click.
    /// </summary>
    private bool m_IsMatEnough = false;
    private int m_MaterialNeedCount;
    private List<long> m_MaterialUnits;
    /// <summary>
    /// Set when some required material is owned but none of its copies are unbound; gates the
    /// confirmation box for a single compound.
    /// </summary>
    private bool m_IsBind = false;
    /// <summary>
    /// Set when at least one bound copy of any required material is owned; gates the confirmation
    /// box for compound-all.
    /// </summary>
    private bool m_IsAllBind = false;

    /// <summary>
    /// Parent row clicked last; SetComposeParentActive highlights only this row, and
    /// OnComposeParentBtnClick compares against it to tell a repeat click from a new one.
    /// </summary>
    private UnityEngine.GameObject m_LastClickGo;
    /// <summary>
    /// Child button currently shown as selected; it is disabled so it can't be clicked again, and
    /// is re-enabled when another child is picked.
    /// </summary>
    private UIButton m_LastClickButton;

    private int m_TargetItemAttrPanelHeight = 0;

    private List<Tab_ItemCompoundType> m_itemCompoundTypeList;

    /// <summary>
    /// Shortcut to the shared SoulPowerData whose CurrentItemId this panel reads and resets.
    /// </summary>
    SoulPowerData SoulPowerData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.SoulPowerData;
        }
    }

    /// <summary>
    /// The bit mask must be set before OnEnable runs, because OnEnable can select an item and
    /// render it with m_BitNum.
    /// </summary>
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(1601);
        InitInspector();
        OnEnable();
    }

    /// <summary>
    /// Binds the fields to the objects listed in the AttributeList component, so the indices below
    /// must match that list's order in the prefab.
    /// </summary>
    private void InitInspector()
    {
        AttributeList autoRef = transform.GetComponent<AttributeList>();
        List<GameObject> goRefs = autoRef.m_lstGameObj;
        List<UILabel> textRefs = autoRef.m_lstLabel;
        List<UIButton> btnRefs = autoRef.m_lstUIButton;

        m_CompoundList = goRefs[0].GetComponent<UITable>();
        m_ScrollView = goRefs[1].GetComponent<UIScrollView>();
        m_TargetItemCtrl = CheckAndAddComp<UIItemCtrl>(goRefs[2], true);
        m_MatItemCtrl = CheckAndAddComp<UIItemCtrl>(goRefs[3], true);                 
        m_CompoundItemPrefab = goRefs[4];
        m_BtnPanel = goRefs[5];
        m_EffectParent = goRefs[7].transform;
        m_CompoundItemCtrl1 = CheckAndAddComp<UIItemCtrl>(goRefs[8], true);
        m_CompoundItemCtrl2 = CheckAndAddComp<UIItemCtrl>(goRefs[10], true);
        m_BaseAttrRoot = goRefs[9];
        m_BaseAttrTip = goRefs[11];
        m_InfoScrollView = goRefs[13].GetComponent<UIScrollView>();
        m_TargetName = textRefs[0];
        m_RateLabel = textRefs[2];
        // Button order in the list: first is compose once, second is help, third is compose all.
        btnRefs[0].onClick.Add(new EventDelegate(OnComposeBtnClick));
        btnRefs[1].onClick.Add(new EventDelegate(OnHelpBtnClick));
        btnRefs[2].onClick.Add(new EventDelegate(OnAllComposeBtnClick));
    }

    /// <summary>
    /// The cached UI info packs a tab number into its last decimal digit and an item id into the
    /// rest; for example 12016 gives tab 6 and item 1201.
    /// </summary>
    public override void OnEnable()
    {
        int cacheUiInfo = UIManager.GetCacheUIInfo();
        int tabId = cacheUiInfo % 10;
        if (6 == tabId)
        {
            int itemId = cacheUiInfo / 10;
            Tab_ItemCompoundBase tabItemCom = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(itemId);
            // A requested item is preselected only when its compound type falls in the 1200 range.
            // Any other id leaves the previous selection in place.
            if (tabItemCom != null && tabItemCom.Type / 100 == 12)
                m_CurId = itemId;
        }
        // Opens the first parent row so a child is selected and the compose panel is filled on
        // every enable.
        CheckSelectItem();
        CEventManager.Instance.RegisterEvent<GC_NewCompound_Ret>(EEventType.Event_UpdateMenPiaoCompoundResult, UpdateCompoundResult);
    }

    /// <summary>
    /// Child rows are destroyed here, so the next Init rebuilds the whole list from the prefab.
    /// </summary>
    public override void OnDisable()
    {
        NGUITools.DestroyChildren(m_CompoundList.transform);
        // Clears the shared child index so the next open starts from the first child.
        this.SoulPowerData.CurrentItemId = 0;
        CEventManager.Instance.UnRegisterEvent<GC_NewCompound_Ret>(EEventType.Event_UpdateMenPiaoCompoundResult, UpdateCompoundResult);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }


    /// <summary>
    /// Null input is ignored and leaves the list as it was; otherwise the list is rebuilt and the
    /// first parent is opened.
    /// </summary>
    public void Init(List<Tab_ItemCompoundType> data)
    {
        if (data == null) return;
        m_itemCompoundTypeList = data;
        InitPanel();
        CheckSelectItem();
    }

    /// <summary>
    /// Parent rows are reused by index when they already exist and instantiated from the prefab
    /// otherwise; each is named after its type ID so the second loop can find it by Type.
    /// </summary>
    public void InitPanel()
    {
        GameObject go = null;
        for (int i = 0; i < m_itemCompoundTypeList.Count; i++)
        {
            var curData = m_itemCompoundTypeList[i];
            go = null;
            if (i < m_CompoundList.transform.childCount)
            {
                go = m_CompoundList.transform.GetChild(i).gameObject;
            }
            else
            {
                go = GameObject.Instantiate(m_CompoundItemPrefab, m_CompoundList.transform);
            }
            go.SetActive(true);
            ResetComposeParent(go.transform, curData);
            go.name = curData.ID.ToString();
        }
        // Holds the Type of the previous table row; a change of Type means the first child of that
        // parent, which reuses the ChildList template instead of cloning it.
        int preParentId = -1;
        var tabList = DataInstance<Tab_ItemCompoundBase>.Instance.ListData;
        for (int i = 0; i < tabList.Count; i++)
        {
            if (tabList[i].Type / 100 != 12)
            {
                continue;
            }
            // Table rows whose Type has no parent named after it are skipped, so only types
            // present in the passed list get children.
            var parent = m_CompoundList.transform.Find(tabList[i].Type.ToString());
            if (parent == null) continue;
            var list = parent.Find("ChildList");
            if (list)
            {
                // Rows of one Type are expected to be adjacent in the table: for example Types
                // 1201, 1201, 1202 reuse child 0 of 1201, clone a second child of 1201, then reuse
                // child 0 of 1202.
                ResetComposeItem(list, tabList[i], (preParentId != tabList[i].Type));
            }

            preParentId = tabList[i].Type;
        }
        // Repositioning after all rows are filled lets the table lay out the final row sizes
        // before the scroll view is reset to the top.
        m_CompoundList.Reposition();
        m_ScrollView.ResetPosition();
    }

    /// <summary>
    /// Sets the row label, collapses its ChildList and routes clicks to OnComposeParentBtnClick.
    /// </summary>
    private void ResetComposeParent(Transform trans, Tab_ItemCompoundType data)
    {
        if (data == null) return;
        Transform nameTrans = trans.Find("Name");
        if (nameTrans != null)
        {
            UIManager.SetLabel(nameTrans.GetComponent<UILabel>(), data.Name);
        }
        nameTrans = trans.Find("ChildList");
        if (nameTrans != null)
        {
            nameTrans.gameObject.SetActive(false);
        }
        UIButton btn = trans.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.onClick.Clear();
            // Assigning the listener replaces any earlier delegate, so reusing a row on a later
            // Init does not stack click handlers.
            UIEventListener.Get(btn.gameObject).onClick = OnComposeParentBtnClick;
        }
    }

    /// <summary>
    /// bNew true reuses the template at child 0, false clones child 0 under the same list; either
    /// way the row is renamed to the table ID, which the click handlers parse back into an id.
    /// </summary>
    private void ResetComposeItem(Transform list, Tab_ItemCompoundBase data, bool bNew)
    {
        if (data == null) return;
        GameObject go = null;
        if (bNew)
        {
            go = list.GetChild(0).gameObject;
        }
        else
        {
            go = GameObject.Instantiate(list.GetChild(0).gameObject, list);
        }
        go.name = data.ID.ToString();
        Transform nameTrans = go.transform.Find("Name");
        if (nameTrans != null)
        {
            UIManager.SetLabel(nameTrans.GetComponent<UILabel>(), data.Name);
        }
        UIButton btn = go.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.onClick.Clear();
            UIEventListener.Get(btn.gameObject).onClick = OnComposeItemBtnClick;
        }
    }

    /// <summary>
    /// Collapses every parent except go and returns go's sibling index, or 0 when go is not a child
    /// of the list; the index drives the scroll offset.
    /// </summary>
    int SetAllParentChildFalse(GameObject go)
    {
        int value = 0;
        for (int i = 0; i < m_CompoundList.transform.childCount; i++)
        {
            Transform trans = m_CompoundList.transform.GetChild(i);
            if (trans != null)
            {
                if (trans.gameObject == go)
                {
                    value = i;
                    continue;
                }
                // Passing false collapses that ChildList, while passing true toggles it.
                SetComposeParentActive(trans, false);
            }
        }

        return value;
    }

    /// <summary>
    /// Passing true toggles the ChildList open or shut, while false only closes it; highlight and
    /// label color depend on whether trans is m_LastClickGo, not on bActive.
    /// </summary>
    void SetComposeParentActive(Transform trans, bool bActive)
    {
        bool bHeightLightActive = m_LastClickGo == trans.gameObject;
        bool bTemp = bActive;

        Transform childTrans = trans.Find("ChildList");
        if(childTrans != null)
        {
            // Example: an open list with bActive true gives false and closes it, a closed list
            // gives true and opens it.
            bTemp = bActive && !childTrans.gameObject.activeSelf;
            childTrans.gameObject.SetActive(bTemp);
            //resetposition
            if(bTemp)
            {
                UIGrid grid = childTrans.GetComponent<UIGrid>();
                if (grid != null)
                {
                    // Newly shown children are laid out again, as their grid may have been filled
                    // while hidden.
                    grid.Reposition();
                }
            }
        }
        childTrans = trans.Find("HeightLight");
        if (childTrans != null)
        {
            childTrans.gameObject.SetActive(bHeightLightActive);
        }
        childTrans = trans.Find("Arrow");
        if (childTrans != null)
        {
            // The arrow points up (180 degrees) when the list ends up open and down otherwise;
            // without a ChildList it follows bActive.
            childTrans.localEulerAngles = bTemp ? new Vector3(0f, 0f, 180f) : new Vector3(0f, 0f, 0f);
        }
        // Dark text on the highlighted row and light blue text elsewhere, the same two colors used
        // for selected and unselected children.
        if (bHeightLightActive)
        {
            UIManager.SetLabelColor(trans.transform.Find("Name").GetComponent<UILabel>(), "[2d303c" + "ff]");
        }
        else
        {
            UIManager.SetLabelColor(trans.transform.Find("Name").GetComponent<UILabel>(), "[B8D7FF" + "ff]");
        }
    }

    /// <summary>
    /// Shows the Active child and hides the Lock child, or the reverse, so a slot looks either
    /// usable or locked.
    /// </summary>
    void SetItemCtrlActive(Transform trans, bool bActive)
    {
        Transform childTrans = trans.Find("Active");
        if (childTrans != null)
        {
            childTrans.gameObject.SetActive(bActive);
        }
        childTrans = trans.Find("Lock");
        if (childTrans != null)
        {
            childTrans.gameObject.SetActive(!bActive);
        }
    }


    /// <summary>
    /// Fills the right-hand panel for m_CurId and recomputes m_IsMatEnough, m_IsBind and
    /// m_IsAllBind, which Continue relies on; it is rerun after each successful compound.
    /// </summary>
    private void InitComposePanel()
    {
        if (m_CurId < 0)
        {
            m_TargetItemCtrl.gameObject.SetActive(false);
            SetItemCtrlActive(m_MatItemCtrl.transform.parent, false);
            SetItemCtrlActive(m_CompoundItemCtrl1.transform.parent, false);
            m_BtnPanel.gameObject.SetActive(false);
            // With nothing selected the rate label shows 0.
            UIManager.SetLabel(m_RateLabel, StrDictionary.GetClientDictionaryString(2003237, 0));
        }
        else
        {
            m_TargetItemCtrl.gameObject.SetActive(true);
            SetItemCtrlActive(m_MatItemCtrl.transform.parent, true);
            SetItemCtrlActive(m_CompoundItemCtrl1.transform.parent, true);
            m_BtnPanel.gameObject.SetActive(true);
            Tab_ItemCompoundBase tabItemCom = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(m_CurId);
            // An id missing from the table leaves the panel visible with whatever it showed
            // before.
            if (tabItemCom == null)
            {
                return;
            }

            if (tabItemCom.RequireIDList != null && tabItemCom.RequireIDList.Count > 0)
            {
                if (tabItemCom.CompoundID > 0)
                {
                    CItem curCompoundItem = new CItem();
                    curCompoundItem.ItemId = tabItemCom.CompoundID;
                    curCompoundItem.ItemCount = 0;
                    // The target is shown with a count of 0, so the icon describes the result item
                    // rather than an owned stack.
                    m_TargetItemCtrl.ChangeItem(curCompoundItem, m_BitNum);
                    m_TargetItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                    UIManager.SetLabel(m_TargetName, tabItemCom.Name);
                    var strColor = Utils.GetItemNameColor(curCompoundItem.GetCommonItemTab.Quality);
                    m_TargetName.color = Utils.GetColorByString(strColor, false, 1);
                    //init target item base attr
                    InitTargetItemAttrPanel(tabItemCom.ID);
                }
                // Flags start optimistic and each required material below can only clear
                // m_IsMatEnough or set the bind flags.
                m_IsMatEnough = true;
                m_TargetId = m_CurId;
                m_IsBind = false;
                m_IsAllBind = false;
                for (int i = 0; i < tabItemCom.RequireIDList.Count; i++)
                {
                    // A negative material id or a need count of 0 or less is skipped, and the slot
                    // for that index keeps its previous content.
                    if (tabItemCom.RequireIDList[i] < 0 || tabItemCom.RequireNumList[i] <= 0)
                    {
                        continue;
                    }
                    var curItem = new CItem();
                    curItem.ItemId = tabItemCom.RequireIDList[i];
                    var itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabItemCom.RequireIDList[i]);
                    var unBindItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetUnBindItemCountByDataId(tabItemCom.RequireIDList[i]);
                    // Example: owning 5 of which 2 are unbound gives BindFlag false and sets
                    // m_IsAllBind; owning 3 all bound gives BindFlag true and sets both m_IsBind
                    // and m_IsAllBind.
                    if (itemCount > 0)
                    {
                        if (unBindItemCount > 0)
                        {
                            curItem.BindFlag = false;
                        }
                        else
                        {
                            curItem.BindFlag = true;
                            m_IsBind = true;
                        }

                        if (itemCount - unBindItemCount > 0)
                        {
                            m_IsAllBind = true;
                        }
                    }
                    curItem.ItemCount = itemCount;                
                    // Material index selects the slot: 0 is the soul power material, 1 and 2 the
                    // two extra items; later entries get no slot but still count toward
                    // m_IsMatEnough.
                    if (i == 0) // soul power material
                    {
                        m_MatItemCtrl.SetNeedCount(tabItemCom.RequireNumList[i], true, true);
                        m_MatItemCtrl.ChangeItem(curItem, m_BitNum);
                        m_MatItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                    }
                    else if (i == 1) // item 1
                    {
                        m_CompoundItemCtrl1.SetNeedCount(tabItemCom.RequireNumList[i], true, true);
                        m_CompoundItemCtrl1.ChangeItem(curItem, m_BitNum);
                        m_CompoundItemCtrl1.SetBtnOnClickNoneBtnAndNoneGetPath();
                    }
                    else if (i == 2) // item 2
                    {
                        m_CompoundItemCtrl2.SetNeedCount(tabItemCom.RequireNumList[i], true, true);
                        m_CompoundItemCtrl2.ChangeItem(curItem, m_BitNum);
                        m_CompoundItemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();
                    }

                    // Any material short of its need count, whatever its slot, marks the recipe as
                    // not composable.
                    if (itemCount < tabItemCom.RequireNumList[i])
                    {
                        m_IsMatEnough = false;
                    }
                }

                // The rate label shows 100 only when every material is sufficient and 0 otherwise.
                if(m_IsMatEnough)
                {
                    UIManager.SetLabel(m_RateLabel, StrDictionary.GetClientDictionaryString(2003237, 100));
                }
                else
                {
                    UIManager.SetLabel(m_RateLabel, StrDictionary.GetClientDictionaryString(2003237, 0));
                }
            }
        }
    }

    /// <summary>
    /// Searches every active parent for a child named m_CurId and, while isFold is still true,
    /// opens that parent and selects the child.
    /// </summary>
    private void InitLeftPanel()
    {
        if (m_CurId < 0) return;
        for (int i = 0; i < m_CompoundList.transform.childCount; i++)
        {
            var trans = m_CompoundList.transform.GetChild(i);
            if (!trans.gameObject.activeSelf) continue;
            var list = trans.Find("ChildList");           
            if (list != null)
            {
                for (int j = 0; j < list.childCount; j++)
                {
                    var item = list.GetChild(j);
                    int itemId = -1;
                    if (int.TryParse(item.name, out itemId))
                    {
                        if (itemId == m_CurId)
                        {
                            if (isFold)
                            {
                                OnComposeParentBtnClick(trans.gameObject);
                                OnComposeItemBtnClick(item.gameObject);
                                return;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Opening the first parent selects a child through OnComposeParentBtnClick, after which the
    /// shared index is set to -1.
    /// </summary>
    private void CheckSelectItem()
    {
        if (m_CompoundList.transform.childCount > 0)
        {
            var panelTrans = m_CompoundList.transform.GetChild(0);
            if (panelTrans != null)
            {
                 GameObject curBtnGo = panelTrans.gameObject;
                 OnComposeParentBtnClick(curBtnGo);
                 SoulPowerData.CurrentItemId = -1;
            }
        }
    }

    /// <summary>
    /// Refreshes the attribute rows, then scrolls the info view back to its start so a shorter list
    /// is not left scrolled past its end.
    /// </summary>
    private void InitTargetItemAttrPanel(int nId)
    {
        InitBaseAttrOfTargetItem(nId);
        m_InfoScrollView.ResetPosition();
    }

    private void InitBaseAttrOfTargetItem(int nId)
    {
        // Both configs are keyed by the last digit of the id: for example id 1203 reads level-up
        // config 43 at level 1 and JieUp row 43001.
        var tabSoulPowerLevelUp = this.SoulPowerData.GetSoulPowerLevelUpConfig(40+nId % 10, 1);
        var soulPowerJieUpId = (40 + nId % 10) * 1000 + 1;
        var tabSoulPowerJieUp = DataInstance<Tab_SoulPowerJieUp>.Instance.GetDataById(soulPowerJieUpId);
        // A missing config leaves the attribute rows as they were and only logs the id.
        if(null == tabSoulPowerLevelUp || null == tabSoulPowerJieUp) 
        {
            LogModule.ErrorLog("Tab_ItemCompoundBase id = " + nId);
            return;
        }
        // Attribute values from both tables are summed per attribute id, so an id present in both
        // shows one combined value.
        Dictionary<int, int> attrValueDic = new Dictionary<int, int>();
        for (int i = 0; i < tabSoulPowerLevelUp.AttrIdList.Count; ++i)
        {
            if (tabSoulPowerLevelUp.AttrIdList[i] == -1)
                continue;
            int attrValue = this.SoulPowerData.GetSoulPowerLevelUpAttrValue(tabSoulPowerLevelUp, 1, i);
            if (!attrValueDic.ContainsKey(tabSoulPowerLevelUp.AttrIdList[i]))
                attrValueDic.Add(tabSoulPowerLevelUp.AttrIdList[i], attrValue);
            else
                attrValueDic[tabSoulPowerLevelUp.AttrIdList[i]] += attrValue;
        }
        for (int i = 0; i < tabSoulPowerJieUp.AttrIdList.Count; ++i)
        {
            if (tabSoulPowerJieUp.AttrIdList[i] == -1)
                continue;
            if (!attrValueDic.ContainsKey(tabSoulPowerJieUp.AttrIdList[i]))
                attrValueDic.Add(tabSoulPowerJieUp.AttrIdList[i], tabSoulPowerJieUp.AttrValueList[i]);
            else
                attrValueDic[tabSoulPowerJieUp.AttrIdList[i]] += tabSoulPowerJieUp.AttrValueList[i];
        }
        // Rows are filled in the dictionary's key order; surplus rows are hidden and attributes
        // beyond the row count are not shown.
        List<int> lstAttrId = new List<int>();
        lstAttrId.AddRange(attrValueDic.Keys);
        for(int i = 0; i < m_BaseAttrRoot.transform.childCount; i++)
        {
            if (i >= lstAttrId.Count)
            {
                m_BaseAttrRoot.transform.GetChild(i).gameObject.SetActive(false);
                continue;
            }
            else
                m_BaseAttrRoot.transform.GetChild(i).gameObject.SetActive(true);

            UILabel nameTxt = m_BaseAttrRoot.transform.GetChild(i).Find("AttrName").GetComponent<UILabel>();
            if (nameTxt != null)
            {
                // The builder comes from a pool and goes back after ToString, so it must not be
                // used after Recycle.
                StringBuilder strBuilder = MyStrBuilder.Get();
                strBuilder.Append(StrDictionary.GetClientDictionaryString(lstAttrId[i]));
                strBuilder.Append("[5FFFB9FF]+");
                strBuilder.Append(UIManager.GetAttrValueTxt(attrValueDic[lstAttrId[i]], (EPropertyType)lstAttrId[i], 0));
                string strShow = strBuilder.ToString();
                MyStrBuilder.Recycle(strBuilder);
                nameTxt.text = strShow;
            }
        }
    }

    private void InitSuitAttrOfTargetItem(int nId)
    {

    }

    /// <summary>
    /// A click on a new parent selects the child matching m_CurId, or else the child at
    /// SoulPowerData.CurrentItemId when that index is in range; a repeat click only clears isFold.
    /// In both cases the clicked row's ChildList is then toggled.
    /// </summary>
    public void OnComposeParentBtnClick(GameObject go)
    {
        int parentIdx = SetAllParentChildFalse(go);
        if(m_LastClickGo != go)
        {
            // A negative shared index is raised to 0, so without a matching m_CurId the first
            // child gets selected.
            if(this.SoulPowerData.CurrentItemId < 0)
                this.SoulPowerData.CurrentItemId = 0;
            if (this.SoulPowerData.CurrentItemId != -1)
            {
                Transform subTrans = go.transform.Find("ChildList");

                bool isBreak = false;
                for (int i = 0; i < subTrans.childCount; i++)
                {
                    var item = subTrans.GetChild(i);
                    int itemId = -1;
                    if (!int.TryParse(item.name, out itemId))
                    {
                        continue;
                    }
                    if (m_CurId == itemId)
                    {
                        OnComposeItemBtnClick(subTrans.GetChild(i).gameObject);
                        isBreak = true;
                        break;
                    }
                }
                if (!isBreak && this.SoulPowerData.CurrentItemId < subTrans.childCount)
                {
                    OnComposeItemBtnClick(subTrans.GetChild(this.SoulPowerData.CurrentItemId).gameObject);
                }
            }
        }
        else
        {
            isFold = false;
        }
        if (m_LastClickGo != go)
        {
            // Must happen before SetComposeParentActive below so this row is the one drawn
            // highlighted.
            m_LastClickGo = go;
        }
        SetComposeParentActive(go.transform, true);
        m_CompoundList.Reposition();
        // Each parent row is taken as 62 units tall: for example the parent at index 3 scrolls by
        // 186, then the view is clamped back inside its bounds.
        UIManager.SetScrollViewOffset(m_ScrollView, parentIdx * 62, true, 0f);
        m_ScrollView.RestrictWithinBounds(true);
    }

    /// <summary>
    /// The row name is parsed back into a table id, so a row whose name is not a number or whose id
    /// is not in the table is ignored.
    /// </summary>
    public void OnComposeItemBtnClick(GameObject go)
    {
        int id = -1;
        if (!int.TryParse(go.name, out id)) return;
        Tab_ItemCompoundBase tabItemCom = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(id);
        if (tabItemCom == null)
        {
            return;
        }
        // Restores the previous selection to an enabled button with light text before marking the
        // new one.
        if(m_LastClickButton != null)
        {
            m_LastClickButton.isEnabled = true;
            UIManager.SetLabelColor(m_LastClickButton.transform.Find("Name").GetComponent<UILabel>(), "[B8D7FF" + "ff]");
        }

        UIButton btn = go.GetComponent<UIButton>();
        if(btn != null)
        {
            btn.isEnabled = false;
            m_LastClickButton = btn;
            UIManager.SetLabelColor(m_LastClickButton.transform.Find("Name").GetComponent<UILabel>(), "[2d303c" + "ff]");
        }
        // Clearing isFold here means InitLeftPanel does nothing after the first selection.
        m_CurId = id;
        isFold = false;
        InitComposePanel();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
    }

    /// <summary>
    /// Checks run in order: a selection, its table row, free bag space, enough materials, then
    /// enough money; the first that fails shows its tip and stops.
    /// </summary>
    public void Continue(bool bAll)
    {
        if (m_CurId < 0)
        {
            return;
        }

        Tab_ItemCompoundBase tabItemCom = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(m_CurId);
        if (tabItemCom == null)
        {
            Debug.LogErrorFormat("Tab_ItemCompoundBase id = {0} is null !", m_CurId);
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() <= 0)
        {
            MessageTipManager.ShowTips(11624);
            return;
        }

        if (!m_IsMatEnough)
        {
            MessageTipManager.ShowTips(25550);
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(tabItemCom.CostType) < tabItemCom.CostValue)
        {
            MessageTipManager.ShowTips(1541, Utils.GetMoneyName((MONEYTYPE)tabItemCom.CostType));
            return;
        }

        // Compound-all asks for confirmation when any bound copy is owned, while a single compound
        // asks only when some material has no unbound copy; without those flags the request is
        // sent at once.
        if (bAll)
        {
            if(m_IsAllBind)
            {
                // Confirming sends the same request through ContinueAllCompound; cancelling sends
                // nothing.
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1547), string.Empty, ContinueAllCompound,
                   CancleOneCompound, NGUIText.Alignment.Center);
                return;
            }    
            CG_NewCompound_Ask Msg = new CG_NewCompound_Ask();
            Msg.ItemId = m_CurId;
            Msg.IsEquipCompound = false;
            Msg.IsAllCompound = bAll;
            NetworkSystem.Instance.SendMessage(Msg);
        }
        else
        {
            if (m_IsBind)
            {
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1547), string.Empty, ContinueOneCompound,
                   CancleOneCompound, NGUIText.Alignment.Center);
                return;
            }     
            CG_NewCompound_Ask Msg = new CG_NewCompound_Ask();
            Msg.ItemId = m_CurId;
            Msg.IsEquipCompound = false;
            Msg.IsAllCompound = bAll;
            NetworkSystem.Instance.SendMessage(Msg);
        }
    }

    /// <summary>
    /// Cancel handler for both confirmation boxes; declining leaves the panel unchanged.
    /// </summary>
    private void CancleOneCompound()
    {
        
    }

    /// <summary>
    /// Sends the single-compound request for the current m_CurId, which may have changed while the
    /// box was open.
    /// </summary>
    private void ContinueOneCompound()
    {
        CG_NewCompound_Ask Msg = new CG_NewCompound_Ask();
        Msg.ItemId = m_CurId;
        Msg.IsEquipCompound = false;
        Msg.IsAllCompound = false;
        NetworkSystem.Instance.SendMessage(Msg);
    }

    /// <summary>
    /// Sends the compound-all request for the current m_CurId.
    /// </summary>
    private void ContinueAllCompound()
    {
        CG_NewCompound_Ask Msg = new CG_NewCompound_Ask();
        Msg.ItemId = m_CurId;
        Msg.IsEquipCompound = false;
        Msg.IsAllCompound = true;
        NetworkSystem.Instance.SendMessage(Msg);
    }
    private void OnComposeBtnClick()
    {
        Continue(false);
    }

    private void OnAllComposeBtnClick()
    {
        Continue(true);
    }

    public void OnHelpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        // The click sound plays even when nothing is selected, but the help box opens only with a
        // selection.
        if (m_CurId < 0) return;
        string strTitle = StrDictionary.GetClientDictionaryString(1554);
        string strContent;
        strContent = StrDictionary.GetClientDictionaryString(25552, m_HelpParms[0], m_HelpParms[1]);
        HelpTipsUI.OpenWaitBox(strContent, strTitle, NGUIText.Alignment.Left);
    }

    /// <summary>
    /// Refreshes material counts and the rate label, then plays the success sound.
    /// </summary>
    private void OnComposeSuccess()
    {
        InitComposePanel();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22032, 1.0f);
    }

    /// <summary>
    /// On success the effect is spawned under m_EffectParent and the panel is rebuilt so counts and
    /// flags reflect consumed materials; on failure only tip 1540 is shown and the panel keeps its
    /// old state.
    /// </summary>
    private void UpdateCompoundResult(GC_NewCompound_Ret vMsg)
    {
        if (vMsg.Result)
        {
            EffectManager.Instance.CreateEffect(m_SuccessEffect, m_EffectParent.gameObject, 0, m_SuccessEffect, 4000, null, false);
            InitComposePanel();
            GameManager.gameManager.SoundManager.PlaySoundEffect(22032, 1.0f);
        }
        else
        {
            MessageTipManager.ShowTips(1540);
        }
    }
}
