/*
 * Drives a compound panel for special items. On the left is a tree of category buttons, each
 * holding a list of recipe buttons. On the right are the selected recipe's target, its required
 * materials, owned counts and a success rate. Init stores the category list, InitPanel builds or
 * reuses the buttons from the compound tables, and CheckSelectItem opens one category, whose click
 * selects its first recipe. Selecting a recipe sets m_CurId and calls InitComposePanel, which
 * fills the right side and gathers material GUIDs into m_MaterialUnits. The compose button sends
 * those GUIDs with the target id to the server, and the refresh event registered in OnEnable
 * rebuilds the right side.
 */
using Shark;
using Games.Item;
using System;
using System.Collections.Generic;
using UnityEngine;

public class JieYuanCompoundPanel : ComponentBase
{
    /// <summary>
    /// Default display mask; Awake overwrites it with the value from
    /// Utils.GetBitNumOfItemShowTypeList before it is passed to m_ComposeItemCtrl.ChangeItem.
    /// </summary>
    private int m_BitNum = 1048575;

    private UITable m_JieYuanComposeList;
    private Transform m_JieYuanComposeListTr;
    private UIScrollView m_ScrollView;

    private JieYuanItemCtrl m_TargetItemCtrl;
    private JieYuanItemCtrl m_MaterialItemCtrl;
    private JieYuanItemCtrl m_MaterialItemCtrl2;

    // 结缘物品预制件
    private GameObject m_JieYuanComposeItemPrefab;
    // 结缘按钮
    private GameObject m_ComposeBtn;

    private Transform m_EffectParent;
    /// <summary>
    /// Effect resource created under m_EffectParent right after each compound request is sent,
    /// before any reply arrives.
    /// </summary>
    private string m_SuccessEffect = "WSUIeffect/WS_UI_hecheng_02";
    
    private UIItemCtrl m_ComposeItemCtrl;
    private UILabel m_TargetName;
    private UILabel m_MaterialCountLabel;
    private UILabel m_MaterialCountLabel2;
    private UILabel m_RateLabel;

    private GameObject m_BaseAttrRoot;
    private GameObject m_SuitAttrRoot;
    private GameObject m_BaseAttrTip;
    private GameObject m_SuitAttrTip;
    private UIScrollView m_EquipScrollView;

    /// <summary>
    /// Four format arguments for the help text: the need count and name of the first material, then
    /// the need count and name of the second requirement. InitComposePanel fills them and
    /// OnHelpBtnClick reads them.
    /// </summary>
    private string[] m_HelpParms = new string[] { string.Empty, string.Empty, string.Empty, string.Empty };
    /// <summary>
    /// Running height of the base attribute block plus spacing, used to place the suit attribute
    /// block below it.
    /// </summary>
    private int m_TargetItemAttrPanelHeight = 0;

    /// <summary>
    /// Recipe id sent with the compound request; copied from m_CurId when the recipe's first
    /// requirement is processed.
    /// </summary>
    private int m_TargetId;
    private int m_MaterialNeedCount;
    /// <summary>
    /// GUIDs of owned materials to consume. They are rebuilt from scratch on every InitComposePanel
    /// and added only when the player owns enough of that material.
    /// </summary>
    private List<long> m_MaterialUnits;

    /// <summary>
    /// Selected recipe id from Tab_ItemCompoundBase; -1 means nothing is selected, which hides the
    /// compose controls.
    /// </summary>
    private int m_CurId = -1;

    // 标识该父项是否为折叠状态
    private bool isFold = true;
    // 目前选中父项
    GameObject m_LastClickGo;
    // 目前选中按钮
    UIButton m_LastClickButton;

    // 合成物集合
    List<Tab_ItemCompoundType> m_itemCompoundTypeList;

    /// <summary>
    /// 姻缘数据
    /// </summary>
    private JieYuanData JieYuanData
    {
        // Read through on every access, so this panel shares CurrentItemId and material counts
        // with the rest of the player data.
        get
        {
            return GameManager.gameManager.PlayerDataPool.JieYuanData;
        }
    }

    public override void Awake()
    {
        // The field's default mask is replaced before any item control uses it. InitInspector runs
        // before OnEnable here because CheckSelectItem and the list transforms depend on the bound
        // widgets.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(1601);
        InitInspector();
        ///特殊处理
        OnEnable();
    }


    /// <summary>
    /// 绑定物体
    /// </summary>
    private void InitInspector()
    {
        m_MaterialUnits = new List<long>();

        // Widgets are bound by position in the AttributeList lists, so the prefab's list order
        // must match these indexes; lst[6] is not read here.
        AttributeList attr = this.transform.GetComponent<AttributeList>();
        List<GameObject> lst = attr.m_lstGameObj;
        List<UILabel> lstLab = attr.m_lstLabel;
        List<UIButton> lstBtn = attr.m_lstUIButton;

        // 姻缘合成物品列表
        m_JieYuanComposeList = lst[0].GetComponent<UITable>();
        m_JieYuanComposeListTr = m_JieYuanComposeList.transform;
        m_ScrollView = lst[1].GetComponent<UIScrollView>();

        m_TargetItemCtrl = CheckAndAddComp<JieYuanItemCtrl>(lst[2]);
        m_MaterialItemCtrl = CheckAndAddComp<JieYuanItemCtrl>(lst[3]);

        m_JieYuanComposeItemPrefab = lst[4];

        // 合成按钮
        m_ComposeBtn = lst[5];
        m_EffectParent = lst[7].transform;

        // 合成物item控制器
        m_ComposeItemCtrl = CheckAndAddComp<UIItemCtrl>(lst[8]);

        m_BaseAttrRoot = lst[9];
        m_SuitAttrRoot = lst[10];
        m_BaseAttrTip = lst[11];
        m_SuitAttrTip = lst[12];
        m_EquipScrollView = lst[13].GetComponent<UIScrollView>();

        m_MaterialItemCtrl2 = CheckAndAddComp<JieYuanItemCtrl>(lst[14]);

        // 目标物品名称控件
        m_TargetName = lstLab[0];
        // 姻缘材料控件
        m_MaterialCountLabel = lstLab[1];
        // 合成概率
        m_RateLabel = lstLab[2];
        // 姻缘材料2控件
        m_MaterialCountLabel2 = lstLab[3];

        // 合成按钮
        lstBtn[0].onClick.Add(new EventDelegate(OnComposeBtnClick));
        // 帮助按钮
        lstBtn[1].onClick.Add(new EventDelegate(OnHelpBtnClick));
    }
    
    public override void OnEnable()
    {
        // The cached value packs two numbers: the last decimal digit is the notice kind and the
        // rest is a compound id. For example, 45673 gives key 3 and index 4567. The id is kept
        // only when its row exists and its Type divided by 100 equals SpecialType.
        int nid = UIManager.GetCacheUIInfo();
        int key = nid % 10;
        if (key == (int)NoticeType.Notice_RecoveryEquipItem)
        {
            int index = nid / 10;
            Tab_ItemCompoundBase data = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(index);
            if (data != null && data.Type / 100 == (int)ItemCompoundTypeDetail.SpecialType)
            {
                m_CurId = index;
            }
        }

        // A category is opened on every enable; the event registered below is removed again in
        // OnDisable.
        CheckSelectItem();

        CEventManager.Instance.RegisterEvent(EEventType.Event_JieYuanCompoundRefresh, OnComposeSuccess);
    }
    
    public override void OnDisable()
    {
        // The list buttons are destroyed, so InitPanel must instantiate them again. CurrentItemId
        // is reset to 0 so the next CheckSelectItem opens the first category.
        NGUITools.DestroyChildren(m_JieYuanComposeListTr);
        JieYuanData.CurrentItemId = 0;
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JieYuanCompoundRefresh, OnComposeSuccess);
    }
    
    public override void OnDestroy()
    {
        // Runs the same cleanup as OnDisable, unregistering the refresh handler and clearing the
        // list.
        OnDisable();
    }

    /// <summary>
    /// 根据给定合成类型初始化面板
    /// </summary>
    public void Init(List<Tab_ItemCompoundType> data)
    {
        // A null list leaves the panel as it was; otherwise the buttons are rebuilt and a category
        // is opened.
        if (data == null)
            return;

        m_itemCompoundTypeList = data;
        InitPanel();
        CheckSelectItem();
    }

    /// <summary>
    /// Works in two passes. The first creates one category button per compound type, reusing
    /// existing children by index and naming each after its type ID. The second walks every
    /// Tab_ItemCompoundBase row whose Type / 100 equals SpecialType, finds the category named by
    /// that Type and adds a recipe button under its ChildList; rows without a matching category are
    /// skipped.
    /// </summary>
    public void InitPanel()
    {
        /// 1.填充左边按钮
        for (int i = 0; i < m_itemCompoundTypeList.Count; i++)
        {
            Tab_ItemCompoundType itemCompoundType = m_itemCompoundTypeList[i];
            GameObject go = null;
            ///创建父项按钮
            if (i < m_JieYuanComposeListTr.childCount)
            {
                go = m_JieYuanComposeListTr.GetChild(i).gameObject;
            }
            else
            {
                go = Instantiate<GameObject>(m_JieYuanComposeItemPrefab, m_JieYuanComposeListTr);
            }
            go.SetActive(true);
            ResetComposeParent(go.transform, itemCompoundType);
            go.name = itemCompoundType.ID.ToString();
        }

        // Type of the previous row handled, so the first row of each type reuses the ChildList
        // template and later rows clone it. This relies on rows of one type being consecutive in
        // ListData; types 1201, 1201, 1202 give reuse, clone, reuse.
        int firstType = -1;
        ///取排序后的子项目
        List<Tab_ItemCompoundBase> nList = DataInstance<Tab_ItemCompoundBase>.Instance.ListData;
        for (int i = 0; i < nList.Count; i++)
        {
            if (nList[i].Type / 100 != (int)ItemCompoundTypeDetail.SpecialType)
                continue;

            Transform parentItemTrans = m_JieYuanComposeListTr.Find(nList[i].Type.ToString());
            if (parentItemTrans == null)
                continue;
                
            /// 寻找子节点列表
            Transform childList = parentItemTrans.Find("ChildList");

            if (childList != null)
            {
                ResetComposeItem(childList, nList[i], firstType != nList[i].Type);
            }

            firstType = nList[i].Type;
        }

        // Relayout runs once after all buttons change, so the table and scroll view match the new
        // content.
        m_JieYuanComposeList.Reposition();
        m_ScrollView.ResetPosition();
    }

    /// <summary>
    /// 重置父按钮
    /// </summary>
    private void ResetComposeParent(Transform trans, Tab_ItemCompoundType data)
    {
        if (data == null)
        {
            return;
        }
        // 按钮上的文字
        Transform ltrans = trans.Find("Name");
        if (ltrans != null)
        {
            UIManager.SetLabel(ltrans.GetComponent<UILabel>(), data.Name);
            UIManager.SetLabelColor(ltrans.GetComponent<UILabel>(), "[2d303cff]");
        }
        // 子节点列表
        ltrans = trans.Find("ChildList");
        if (ltrans != null)
        {
            // Each category starts collapsed; SetComposeParentActive expands it on click.
            ltrans.gameObject.SetActive(false);
        }
        // 按钮响应事件
        UIButton btn = trans.GetComponent<UIButton>();
        if (btn != null)
        {
            // onClick is cleared and UIEventListener.onClick is assigned with =, which replaces
            // any earlier handler, so reused buttons do not collect duplicate handlers.
            btn.onClick.Clear();
            UIEventListener.Get(btn.gameObject).onClick = OnComposeParentBtnClick;
        }
    }

    /// <summary>
    /// 重置子按钮
    /// </summary>
    /// <param name="list">子列表节点</param>
    /// <param name="data">数据</param>
    /// <param name="bNew">是否新创建</param>
    private void ResetComposeItem(Transform list, Tab_ItemCompoundBase data, bool bNew)
    {
        if (data == null)
        {
            return;
        }

        GameObject childBtn = null;
        // bNew true overwrites the ChildList's first child in place, and false adds a copy of it.
        // The button is named with the recipe ID, which OnComposeItemBtnClick and InitLeftPanel
        // parse back.
        if (bNew)
        {
            childBtn = list.GetChild(0).gameObject;
        }
        else
        {
            childBtn = Instantiate<GameObject>(list.GetChild(0).gameObject, list);
        }

        childBtn.name = data.ID.ToString();

        Transform trans = childBtn.transform.Find("Name");
        if (trans != null)
        {
            UIManager.SetLabel(trans.GetComponent<UILabel>(), data.Name);
        }

        UIButton btn = childBtn.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.onClick.Clear();
            UIEventListener.Get(btn.gameObject).onClick = OnComposeItemBtnClick;
        }
    }

    // 点击父按钮切换效果相关
    private int SetAllParentChildFalse(GameObject go)
    {
        // Collapses every category and returns the index of go among them, or 0 when go is not a
        // child; the index drives the scroll offset.
        int pos = 0;
        for (int i = 0; i < m_JieYuanComposeListTr.childCount; i++)
        {
            Transform parent = m_JieYuanComposeListTr.GetChild(i);
            if (parent != null)
            {
                SetComposeParentActive(parent, false);

                if (parent.gameObject == go)
                {
                    pos = i;
                }
            }
        }

        return pos;
    }

    void SetComposeParentActive(Transform parent, bool bActive)
    {
        // 箭头方向，高亮子节点
        Transform trans = parent.Find("ChildList");
        if (trans != null)
        {
            trans.gameObject.SetActive(bActive);
            // The grid is repositioned only when shown, so the child buttons are laid out once
            // they are active.
            if (bActive)
            {
                UIGrid grid = trans.GetComponent<UIGrid>();
                if (grid != null)
                {
                    grid.Reposition();
                }
            }
        }
        trans = parent.Find("HeightLight");
        if (trans != null)
        {
            trans.gameObject.SetActive(bActive);
        }
        // 箭头方向
        trans = parent.Find("Arrow");
        if (trans != null)
        {
            // The arrow is rotated 180 degrees around Z while expanded and set back to 0 when
            // collapsed.
            trans.localEulerAngles = bActive ? new Vector3(0, 0, 180) : new Vector3(0, 0, 0);
        }
    }

    void SetItemCtrlActive(Transform trans, bool bActive)
    {
        // Shows the "Active" child and hides "Lock", or the reverse; missing children are ignored.
        Transform transActive = trans.Find("Active");
        if (transActive != null)
        {
            transActive.gameObject.SetActive(bActive);
        }

        Transform transLock = trans.Find("Lock");
        if (transLock != null)
        {
            transLock.gameObject.SetActive(!bActive);
        }
    }

    void InitComposePanel()
    {
        // Cleared first so GUIDs from a previously selected recipe are never sent.
        m_MaterialUnits.Clear();
        // The second material slot is reset to locked and empty each time; it is unlocked again
        // only when the recipe has a third requirement.
        if(m_MaterialItemCtrl2.gameObject.activeSelf)
        {
            SetItemCtrlActive(m_MaterialItemCtrl2.transform.parent, false);
            UIManager.SetLabel(m_MaterialCountLabel2, string.Empty);
        }

        // With no selection, the target, slots and compose button are hidden and the rate text is
        // built with argument 0.
        if(m_CurId < 0) // 没有选中
        {
            m_TargetItemCtrl.gameObject.SetActive(false);
            SetItemCtrlActive(m_MaterialItemCtrl.transform.parent, false);
            SetItemCtrlActive(m_ComposeItemCtrl.transform.parent, false);
            m_ComposeBtn.gameObject.SetActive(false);

            UIManager.SetLabel(m_RateLabel, StrDictionary.GetClientDictionaryString(2003237, 0));
        }
        else
        {
            m_TargetItemCtrl.gameObject.SetActive(true);
            SetItemCtrlActive(m_MaterialItemCtrl.transform.parent, true);
            SetItemCtrlActive(m_ComposeItemCtrl.transform.parent, true);
            m_ComposeBtn.gameObject.SetActive(true);

            Tab_ItemCompoundBase data = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(m_CurId);
            if (data == null)
            {
                return;
            }
            if (data.RequireIDList != null && data.RequireIDList.Count > 0)
            {
                // 目标合成物
                if (data.CompoundID > 0)
                {
                    m_TargetItemCtrl.ChangeItem(data.CompoundID, true, false);
                    m_TargetItemCtrl.SetBtnOnClick();
                    UIManager.SetLabel(m_TargetName, data.Name);

                    InitTargetItemAttrPanel(data.CompoundID);
                }

                // bFlag1 and bFlag3 start false, so a recipe that lacks or skips requirement 0 or
                // 1 shows rate 0. bFlag2 starts true, so a recipe with no third requirement is not
                // held back.
                bool bFlag1 = false;
                bool bFlag2 = true;
                bool bFlag3 = false;
                // Requirements come as parallel lists. Index 0 is a material counted in
                // JieYuanData, index 1 is an item counted in the backpack, and index 2 is an
                // optional second material; negative ids are skipped.
                for (int i = 0; i < data.RequireIDList.Count; ++i)
                {
                    int itemid = data.RequireIDList[i];
                    if (itemid < 0)
                    {
                        continue;
                    }

                    if (i == 0)     // 材料姻缘物
                    {
                        // 只需姻缘控件按钮添加方法，只需传入合成所需数量
                        m_MaterialItemCtrl.gameObject.name = itemid.ToString();
                        m_MaterialNeedCount = data.RequireNumList[i];
                        // The count label uses the first color tag when owned is below need (2
                        // owned of 5 shows "2/5") and the second tag otherwise. GUIDs are
                        // collected only in the second case.
                        int nJieYuanCount = JieYuanData.GetJieYuanItemCountById(itemid);
                        // 合成需求的道具行
                        if (nJieYuanCount < m_MaterialNeedCount)
                        {
                            string sCount = string.Format("[F93F4C]{0}[-]/{1}", nJieYuanCount, data.RequireNumList[i]);
                            m_MaterialCountLabel.text = sCount;
                            bFlag1 = false;
                        }
                        else
                        {
                            string sCount = string.Format("[fbffff]{0}[-]/{1}", nJieYuanCount, data.RequireNumList[i]);
                            m_MaterialCountLabel.text = sCount;
                            // Takes GUIDs for exactly the needed count of this material, which
                            // become part of the request.
                            m_MaterialUnits.AddRange(JieYuanData.GetJieYuanCompoundMaterialsGuidById(itemid, m_MaterialNeedCount));
                            bFlag1 = true;
                        }
                        // The target id is recorded only here, so it changes only when requirement
                        // 0 is present.
                        m_TargetId = m_CurId;
                        m_MaterialItemCtrl.ChangeItem(itemid, true, false);
                        m_MaterialItemCtrl.SetNoneBtnOnClick();

                        Tab_JieYuanBase nItem = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(itemid);
                        if (nItem == null)  // 容错
                        {
                            continue;
                        }
                        // When the material row is missing, the continue above leaves help
                        // arguments 0 and 1 at their earlier values.
                        m_HelpParms[0] = m_MaterialNeedCount.ToString();
                        m_HelpParms[1] = nItem.Name;
                    }
                    else if (i == 1)        // 需求物品
                    {
                        m_ComposeItemCtrl.gameObject.name = itemid.ToString();
                        // A temporary CItem carries the backpack count, so the item control can
                        // show owned against the need count set just below.
                        CItem item = new CItem();
                        item.ItemId = itemid;
                        int nCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemid);
                        item.ItemCount = nCount;
                        m_ComposeItemCtrl.SetNeedCount(data.RequireNumList[i]);
                        m_ComposeItemCtrl.ChangeItem(item, m_BitNum);
                        m_ComposeItemCtrl.SetBtnOnClickNoneBtn();

                        m_HelpParms[2] = data.RequireNumList[i].ToString();
                        m_HelpParms[3] = item.GetName();

                        if (nCount < data.RequireNumList[i])
                        {
                            bFlag3 = false;
                        }
                        else
                        {
                            bFlag3 = true;
                        }
                    }
                    else if (i == 2)        // 材料姻缘2
                    {
                        SetItemCtrlActive(m_MaterialItemCtrl2.transform.parent, true);
                        m_MaterialItemCtrl2.ChangeItem(itemid, true, false);
                        m_MaterialItemCtrl2.SetNoneBtnOnClick();

                        int nNeedCount = data.RequireNumList[i];
                        int nCount = JieYuanData.GetJieYuanItemCountById(itemid);

                        // bFlag2 depends on this requirement alone. Having enough also appends its
                        // GUIDs to the same list as the first material.
                        bFlag2 = nCount >= nNeedCount;
                        if(bFlag2)
                        {
                            List<long> nGuid = JieYuanData.GetJieYuanCompoundMaterialsGuidById(itemid, nNeedCount);
                            if (nGuid != null  && nGuid.Count > 0)
                            {
                                m_MaterialUnits.AddRange(nGuid);
                            }
                        
                            string sCount = string.Format("[fbffff]{0}[-]/{1}", nCount, nNeedCount);
                            UIManager.SetLabel(m_MaterialCountLabel2, sCount);
                        }
                        else    // 没有材料了
                        {
                            string sCount = string.Format("[F93F4C]{0}[-]/{1}", nCount, nNeedCount);
                            UIManager.SetLabel(m_MaterialCountLabel2, sCount);
                        }
                    }
                }

                // The rate is all-or-nothing: argument 100 when every checked requirement is met,
                // otherwise 0.
                if (bFlag1 && bFlag3 && bFlag2)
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
    /// Finds the recipe button whose name parses to m_CurId. While isFold is still true, it
    /// simulates clicking that category and then the recipe, and the first match ends the search.
    /// Hidden categories and non-integer names are skipped.
    /// </summary>
    private void InitLeftPanel()
    {
        if (m_CurId < 0)
        {
            return;
        }

        for (int i = 0; i < m_JieYuanComposeListTr.childCount; ++i)
        {
            Transform trans = m_JieYuanComposeListTr.GetChild(i);
            if (!trans.gameObject.activeSelf)
            {
                continue;
            }

            Transform childrenListTrans = trans.Find("ChildList");
            if (childrenListTrans != null)
            {
                for (int j = 0; j < childrenListTrans.childCount; ++j)
                {
                    Transform transSub = childrenListTrans.GetChild(j);
                    int nVal = -1;
                    if (int.TryParse(transSub.name, out nVal))
                    {
                        if (nVal == m_CurId)
                        {
                            if (isFold)
                            {
                                OnComposeParentBtnClick(trans.gameObject);
                                OnComposeItemBtnClick(transSub.gameObject);
                                return;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Treats JieYuanData.CurrentItemId as a category index. Negatives become 0, and an index past
    /// the last category does nothing. After the category opens the value is set to -1, so the next
    /// call opens category 0; CurrentItemId 2 opens the third category.
    /// </summary>
    void CheckSelectItem()
    {
        if (JieYuanData.CurrentItemId < 0) JieYuanData.CurrentItemId = 0;
        if (JieYuanData.CurrentItemId < m_JieYuanComposeListTr.childCount)
        {
            Transform parentTrans = m_JieYuanComposeListTr.GetChild(JieYuanData.CurrentItemId);
            if (parentTrans != null)
            {
                GameObject parentGo = parentTrans.gameObject;

                OnComposeParentBtnClick(parentGo);
                JieYuanData.CurrentItemId = -1;
            }
        }
    }

    /// <summary>
    /// 初始化目标物体属性信息
    /// </summary>
    private void InitTargetItemAttrPanel(int nId)
    {
        // Reset each time so heights from the previous target do not accumulate.
        m_TargetItemAttrPanelHeight = 0;

        InitBaseAttrOfTargetItem(nId);

        // 这里可以调整属性和套装属性之间间距大小
        m_TargetItemAttrPanelHeight += 10;
        // For example, a base block of 120 plus the 10 spacing puts the suit block at y -130; if
        // the base record is missing, only the 10 remains.
        m_SuitAttrRoot.transform.localPosition = new Vector3(18f, -m_TargetItemAttrPanelHeight);

        InitSuitAttrOfTargetItem(nId);

        m_EquipScrollView.ResetPosition();
    }

    private void InitBaseAttrOfTargetItem(int nId)
    {
        Tab_JieYuanBase record = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(nId);
        if (m_BaseAttrTip == null || record == null)
        {
            return;
        }

        // The target name is colored by item quality here, while its text is set in
        // InitComposePanel.
        string nColor = Utils.GetItemNameColor(record.Quality);
        m_TargetName.color = Utils.GetColorByString(nColor);

        JieYuanBaseAttrTip tipScript = null;

        SMDJieYuanItemUnit unit = new SMDJieYuanItemUnit();
        unit.Id = nId;
        // The tip is instantiated into the root only when the root is empty; afterwards its first
        // child is refreshed in place.
        if (m_BaseAttrRoot.transform.childCount == 0)
        {
            var go = NGUITools.AddChild(m_BaseAttrRoot, m_BaseAttrTip, false);
            tipScript = CheckAndAddComp<JieYuanBaseAttrTip>(go);
            tipScript.InitJieYuanBaseAttr(record, unit, true);
        }
        else
        {
            tipScript = CheckAndAddComp<JieYuanBaseAttrTip>(m_BaseAttrRoot.transform.GetChild(0).gameObject);
            tipScript.InitJieYuanBaseAttr(record, unit, true);
        }

        if (tipScript != null)
        {
            // Adds the tip's reported height so the suit block can be placed below it.
            m_TargetItemAttrPanelHeight += tipScript.BaseAttrHeight;
        }
    }

    private void InitSuitAttrOfTargetItem(int nId)
    {
        Tab_JieYuanBase record = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(nId);
        if (m_SuitAttrTip == null || record == null)
        {
            return;
        }

        JieYuanSuitAttrTip tipScript = null;

        SMDJieYuanItemUnit unit = new SMDJieYuanItemUnit();
        unit.Id = nId;
        // Same create-once, reuse-first-child pattern as the base block; no height is added
        // because nothing is placed below it.
        if (m_SuitAttrRoot.transform.childCount == 0)
        {
            var go = NGUITools.AddChild(m_SuitAttrRoot, m_SuitAttrTip, false);
            tipScript = CheckAndAddComp<JieYuanSuitAttrTip>(go);
            tipScript.InitSuitAttr(record, false);
        }
        else
        {
            tipScript = CheckAndAddComp<JieYuanSuitAttrTip>(m_SuitAttrRoot.transform.GetChild(0).gameObject);
            tipScript.InitSuitAttr(record, false);
        }
    }

    /// <summary>
    /// 父按钮点击事件
    /// </summary>
    public void OnComposeParentBtnClick(GameObject go)                          // 点击后展开/隐藏子节点列表，得到父按钮在列表中的位置
    {
        // Every category collapses first. A click on a different category then expands it and
        // selects its first recipe, while a second click on the same one leaves it collapsed.
        int m_nPos = SetAllParentChildFalse(go);

        if (m_LastClickGo != go) // 防止重复合并
        {
            SetComposeParentActive(go.transform, true);
            OnComposeItemBtnClick(go.transform.Find("ChildList").GetChild(0).gameObject);  // 点击父项会默认选中列表第一个
        }
        else
        {
            // Clicking the open category again clears isFold, which stops InitLeftPanel from
            // reopening a selection.
            isFold = false;
        }

        m_JieYuanComposeList.Reposition();
        // The scroll offset grows with the category's index; index 3 gives 186.
        UIManager.SetScrollViewOffset(m_ScrollView, m_nPos * 62);
        
        // 设置为空
        if (m_LastClickGo == go)
        {
            // Forgetting the last click lets the next click on this category expand it again, so
            // repeated clicks toggle.
            m_LastClickGo = null;
        }
        else
        {
            m_LastClickGo = go;
        }

        // Pulls the scroll view back within its bounds after the offset and relayout.
        m_ScrollView.RestrictWithinBounds(true);
    }

    /// <summary>
    /// 子按钮点击事件
    /// </summary>
    public void OnComposeItemBtnClick(GameObject go)
    {
        // Buttons are named with their recipe id. A name that is not an integer, or an id with no
        // compound row, is ignored and the current selection stays.
        int itemId = -1;
        if (!int.TryParse(go.name, out itemId))
        {
            return;
        }

        Tab_ItemCompoundBase item = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(itemId);
        if (item == null)
        {
            return;
        }

        // The previous button is enabled again and this one disabled, so the disabled state marks
        // the current recipe.
        if (m_LastClickButton != null)
        {
            m_LastClickButton.isEnabled = true;
        }

        UIButton btn = go.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.isEnabled = false;
            m_LastClickButton = btn;
        }

        m_CurId = itemId;
        isFold = false;

        // Rebuilds the right side for the new id before the click sound plays.
        InitComposePanel();

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    public void OnComposeBtnClick()
    {
        if (m_CurId < 0)
        {
            return;
        }

        // An empty list means neither material requirement was met, so a tip is shown and nothing
        // is sent.
        if (m_MaterialUnits == null || m_MaterialUnits.Count <= 0)
        {
            MessageTipManager.ShowTips(25550);
            return;
        }

        // With its second argument true, CanCompoundJieYuan has the final say; on false the method
        // returns without sending.
        if (!JieYuanData.CanCompoundJieYuan(m_TargetId, true))
        {
            return;
        }

        CG_JieYuanCompound_Ask msg = new CG_JieYuanCompound_Ask();
        msg.GuidList.AddRange(m_MaterialUnits);
        msg.TargetId = this.m_TargetId;
        // The request carries every gathered GUID and the target recipe id. The effect below
        // starts at once, and the panel refreshes only when the refresh event arrives.
        NetworkSystem.Instance.SendMessage(msg);

        EffectManager.Instance.CreateEffect(m_SuccessEffect, this.m_EffectParent.gameObject);
    }

    public void OnHelpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // The click sound plays even with nothing selected; the help text needs a recipe so its
        // format arguments are filled.
        if (m_CurId < 0)
        {
            return;
        }

        string title = StrDictionary.GetClientDictionaryString(1554);
        // m_HelpParms supplies the four format arguments gathered by InitComposePanel.
        string msg = StrDictionary.GetClientDictionaryString(25552, m_HelpParms);

        HelpTipsUI.OpenWaitBox(msg, title);
    }

    private void OnComposeSuccess()
    {
        // Recounts materials and GUIDs after the refresh event, so a further request uses the
        // remaining items.
        InitComposePanel();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22032);
    }

}
