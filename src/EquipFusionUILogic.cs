/*
 * Drives the equip-fusion screen: a grid of equipped items, a row of suit tabs, three fusion
 * attribute rows for the selected suit and slot, five suit-bonus rows, the cost item, and the
 * activate, unlock and activated buttons. The selection is held as a suit ID and an equipment slot
 * index, combined into the key suitId * 100 + slot to look up Tab_EquipFusionAttr rows and to ask
 * EquipFusionManager about activation. Awake binds the inspector list, Start picks an initial
 * selection with AutoJump before building the lists, and OnEnable wires the selection and refresh
 * events. While the fusion effect is still a child of m_TupoEffect, selection handlers ignore
 * input and the activate button sends nothing. After a fusion, UpdateFusionData refreshes every
 * part with effects and swaps the buttons after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using Shark;
using UnityEngine;
using Games.Item;
using System.Text;
using Games;
/// <summary>
/// Id:EquipFusion 
/// 装备融炼UILogic
/// </summary>
public class EquipFusionUILogic : ComponentBase
{
    /// <summary>
    /// Effect path, also passed as its group name, played on each shown fusion attribute row when
    /// UpdateFusionAttr runs with isNeedEffect.
    /// </summary>
    private string effectName = "WSUIeffect/WS_UI_shuxingtisheng_01";

    private UIGrid m_EquipGrid;
    private GameObject m_EquipItemObj;
    /// <summary>
    /// Each of the three root nodes is made in Awake under this object and passed with its list to
    /// NGUITools.HideChildren and GetChild when that list is rebuilt: 01 with the equip grid, 02
    /// with the suit grid, 03 with the tips table.
    /// </summary>
    private GameObject itemRoot01;

    private UIScrollView m_SuitListScrollView;
    private UIGrid m_SuitGrid;
    private GameObject m_SuitItemObj;
    private GameObject itemRoot02;

    /// <summary>
    /// Parallel lists of three: entry i of the names, values and effect anchors shows attribute i
    /// of the selected Tab_EquipFusionAttr row.
    /// </summary>
    List<UILabel> m_AttrNameList;
    List<UILabel> m_AttrValueList;
    List<GameObject> m_AttrEffectList;
    /// <summary>
    /// Five suit-bonus rows; row i is set up for the threshold (i + 1) * 2, giving 2, 4, 6, 8 and
    /// 10 pieces, which matches the /10 shown in m_suitCount.
    /// </summary>
    List<EquipFusionSuitAttrItem> m_AttrItems;

    UILabel m_suitName;
    UILabel m_suitCount;

    private UIScrollView m_SuitAttrScrollView;
    private UIWidget m_SuitAttrScrollViewCollider;
    private UIPanel m_SuitAttrPanel;
    private UITable m_attrTable;
    private UICenterOnChild m_CenterOnChild = null;

    private UIItemCtrl m_EquipItemCtrl;

    private GameObject m_TipsAttrPanel;
    private UIScrollView m_tipAttrScrollView;
    private UITable m_tipAttrTable;
    private GameObject m_tipAttrPref;
    private GameObject itemRoot03;

    /// <summary>
    /// Center models; only the one whose GameObject name equals the suit's CenterModel is left
    /// active.
    /// </summary>
    private List<GameObject> m_suitObjList;
    private GameObject m_BgIcon;
    private UITexture m_CenterBG;
    /// <summary>升级材料</summary>
    private GameObject m_itemRoot;     
    private UIItemCtrl m_NeedItemCtrl;
    private GameObject m_btnRedPoint;
    private GameObject m_activeBtn;
    private GameObject m_activitedBtn;
    private GameObject m_unlockBtn;
    private GameObject m_consumeTitle;

    /// <summary>
    /// Parent of the fusion effect; while it has any child, selection changes, center updates and
    /// activation requests are ignored.
    /// </summary>
    private GameObject m_TupoEffect;

    /// <summary>
    /// Set by SetNeedItem from the backpack count against the cost and from the state of the
    /// previous suit's slot; read by ActiveBtnClick and by the red point.
    /// </summary>
    private bool m_IsEnough = false;
    private bool m_IsPreActivited = false;
    /// <summary>
    /// The slot index must stay below 100 so the key suitId * 100 + slot is unique. For example,
    /// suit 3 and slot 4 give 304, and SetNeedItem recovers the slot with key % 100.
    /// </summary>
    private int m_selectSuitId = 0;
    private int m_selectEquipIndex = 0;

    /// <summary>
    /// Display flags for the center item, computed once from the show-type list 1111 and reused on
    /// every ChangeItem.
    /// </summary>
    private int m_EquipItemCtrlBitNum = 0;

    public override void Awake()
    {
        m_AttrNameList = new List<UILabel>();
        m_AttrValueList = new List<UILabel>();
        m_AttrEffectList = new List<GameObject>();
        m_AttrItems = new List<EquipFusionSuitAttrItem>();
        m_suitObjList = new List<GameObject>();

        m_EquipItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(1111);

        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        if (itemRoot02 == null)
            itemRoot02 = UIManager.CreateEmptyNode(this.gameObject);
        if (itemRoot03 == null)
            itemRoot03 = UIManager.CreateEmptyNode(this.gameObject);

        // InitInspector must run before Start, which uses the grids and templates it binds.
        // OnEnable is called here so the events are registered after the first build.
        InitInspector();
        this.Start();
        this.OnEnable();
    }

    private void InitInspector()
    {
        // Widgets are bound by position in the inspector AttributeList, so the indices must match
        // the prefab's order. A list with fewer than 40 objects or 8 labels throws on indexing.
        // lstGo[20] and lstGo[21] serve only as click targets for opening and closing the full
        // attribute tips.
        AttributeList attrList = this.GetAttrList();

        List<GameObject> lstGo = attrList.m_lstGameObj;
        List<UILabel> lstLabel = attrList.m_lstLabel;
        List<UIButton> lstUIButton = attrList.m_lstUIButton;

        m_EquipGrid = lstGo[0].GetComponent<UIGrid>();
        m_EquipItemObj = lstGo[1];
        m_EquipItemCtrl = base.CheckAndAddComp<UIItemCtrl>(lstGo[2]);

        m_SuitGrid = lstGo[3].GetComponent<UIGrid>();
        m_SuitItemObj = lstGo[4];
        m_SuitListScrollView = lstGo[34].GetComponent<UIScrollView>();

        // Cleared before filling so a repeated call does not add duplicate entries.
        m_AttrItems.Clear();
        m_AttrItems.Add(this.CheckAndAddComp<EquipFusionSuitAttrItem>(lstGo[5]));
        m_AttrItems.Add(this.CheckAndAddComp<EquipFusionSuitAttrItem>(lstGo[6]));
        m_AttrItems.Add(this.CheckAndAddComp<EquipFusionSuitAttrItem>(lstGo[7]));
        m_AttrItems.Add(this.CheckAndAddComp<EquipFusionSuitAttrItem>(lstGo[8]));
        m_AttrItems.Add(this.CheckAndAddComp<EquipFusionSuitAttrItem>(lstGo[9]));

        m_SuitAttrScrollView = lstGo[10].GetComponent<UIScrollView>();
        m_SuitAttrPanel = lstGo[10].GetComponent<UIPanel>();
        m_SuitAttrScrollViewCollider = lstGo[28].GetComponent<UIWidget>();

        m_NeedItemCtrl = this.CheckAndAddComp<UIItemCtrl>(lstGo[11]);
        m_btnRedPoint = lstGo[12];
        m_activeBtn = lstGo[13];
        m_activitedBtn = lstGo[14];
        m_unlockBtn = lstGo[15];
        m_AttrEffectList.Clear();
        m_AttrEffectList.Add(lstGo[16]);
        m_AttrEffectList.Add(lstGo[17]);
        m_AttrEffectList.Add(lstGo[18]);

        m_attrTable = lstGo[19].GetComponent<UITable>();
        // The center-on-child helper of the attribute table is handed to every suit-bonus row in
        // UpdateSuitAttr.
        m_CenterOnChild = m_attrTable.transform.GetComponent<UICenterOnChild>();

        m_TipsAttrPanel = lstGo[22];
        m_tipAttrScrollView = lstGo[23].GetComponent<UIScrollView>();
        m_tipAttrTable = lstGo[24].GetComponent<UITable>();
        m_tipAttrPref = lstGo[25];
        m_itemRoot = lstGo[26];
        m_consumeTitle = lstGo[27];

        m_suitObjList.Clear();
        m_suitObjList.Add(lstGo[29]);
        m_suitObjList.Add(lstGo[30]);
        m_suitObjList.Add(lstGo[31]);
        m_suitObjList.Add(lstGo[33]);
        m_suitObjList.Add(lstGo[35]);
        m_suitObjList.Add(lstGo[36]);
        m_suitObjList.Add(lstGo[37]);

        m_BgIcon = lstGo[38];
        m_CenterBG = lstGo[39].GetComponent<UITexture>(); ;
        m_TupoEffect = lstGo[32];

        m_AttrNameList.Clear();
        m_AttrNameList.Add(lstLabel[0]);
        m_AttrNameList.Add(lstLabel[1]);
        m_AttrNameList.Add(lstLabel[2]);

        m_AttrValueList.Clear();
        m_AttrValueList.Add(lstLabel[3]);
        m_AttrValueList.Add(lstLabel[4]);
        m_AttrValueList.Add(lstLabel[5]);

        m_suitName = lstLabel[6];
        m_suitCount = lstLabel[7];

        UIEventListener.Get(m_activeBtn).onClick = ActiveBtnClick;
        UIEventListener.Get(lstGo[20]).onClick = LookAllBtnClick;
        UIEventListener.Get(lstGo[21]).onClick = LookAllMaskClick;
    }

    private void Start()
    {
        // Order matters here. AutoJump sets m_selectSuitId, which InitEquipList passes to each
        // equip item. The lists must also exist before SetSuitTag and SetLeftTag mark the selected
        // children.
        AutoJump();
        InitSuitList();
        InitEquipList();

        SetSuitTag(m_selectSuitId);
        SetLeftTag(m_selectEquipIndex);
        InitLookAllAttrTips();

    }

    public override void OnEnable()
    {
        // Clears fusion effects left in the group named TuPo, so a leftover child of m_TupoEffect
        // does not keep blocking input when the screen is shown again.
        EffectManager.Instance.RemoveByGroupName("TuPo");
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_EquipFusionLeftSelect, SetLeftTag);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_EquipFusionBottomSelect, SetSuitTag);
        CEventManager.Instance.RegisterEvent<CItem>(EEventType.Event_EquipFusionCenterItemUpdate, UpdateCenterEquipItem);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateFusionData, UpdateFusionData);
        
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_EquipFusionLeftSelect, SetLeftTag);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_EquipFusionBottomSelect, SetSuitTag);
        CEventManager.Instance.UnRegisterEvent<CItem>(EEventType.Event_EquipFusionCenterItemUpdate, UpdateCenterEquipItem);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateFusionData, UpdateFusionData);
        
    }

    public override void OnDestroy()
    {
        // Removes the event handlers on destroy as well as on disable.
        OnDisable();
    }

    private void AutoJump()
    {
        // Chooses the initial suit and slot. Suits are walked in table order, and the walk stops
        // at the first one whose Unlock level is above the player's ChangeJobLevel. The first suit
        // is always selected; a later suit is selected only when the suit whose ID is one lower
        // has a count at least equal to its attribute count. For each visited suit, every equipped
        // item is tested with the key ID * 100 + slot. The first item that IsCanActivited becomes
        // the center item, which ends the search.
        bool IsNeedAutoJump = false;

        // 默认选武器
        m_selectEquipIndex = 0;
        List<CItem> allEquipList = GameManager.gameManager.EquipFusionManager.GetOnEquipList(true);

        List<Tab_EquipFusionBase> allSuitList = DataInstance<Tab_EquipFusionBase>.Instance.ListData;
        for (int i = 0; i < allSuitList.Count; i++)
        {
            // An Unlock of 0 or less means there is no level requirement.
            if ((allSuitList[i].Unlock > 0 && GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel < allSuitList[i].Unlock))
            {
                break;
            }
            // 上一套已集齐，选中当前套装
            if (i > 0 && (GameManager.gameManager.EquipFusionManager.GetSuitCount(allSuitList[i].ID - 1) >= GameManager.gameManager.EquipFusionManager.GetAttrCount(allSuitList[i].ID - 1)))
            {
                m_selectSuitId = allSuitList[i].ID;
            }
            else if (i == 0)
            {
                m_selectSuitId = allSuitList[i].ID;

            }

            if (allEquipList != null && allEquipList.Count > 0)
            {
                for (int j = 0; j < allEquipList.Count; j++)
                {
                    int EquipIndex = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(allEquipList[j].ItemGuid);
                    m_selectEquipIndex = EquipIndex;
                    int key = allSuitList[i].ID * 100 + EquipIndex;
                    // 有可激活的就开启
                    if(GameManager.gameManager.EquipFusionManager.IsCanActivited(key, allSuitList[i].ID))
                    {
                        IsNeedAutoJump = true;
                        UpdateCenterEquipItem(allEquipList[j]);
                        // The list is cleared on this early return as well as at the end.
                        allEquipList.Clear();
                        return;
                    }
                }
            }
        }

        // With nothing to activate, slot 0 and the first equipped item are shown. With no
        // equipped item, only slot 0 is selected.
        if(!IsNeedAutoJump)
        {
            // The inner loop left m_selectEquipIndex at the last item's slot, so it is reset to 0.
            // With no equipped item, only the index is set and the center item is left as it was.
            m_selectEquipIndex = 0;
            if (allEquipList != null && allEquipList.Count > 0)
                UpdateCenterEquipItem(allEquipList[0]);
        }

        if (allEquipList != null)
            allEquipList.Clear();
    }

    private void InitLookAllAttrTips()
    {
        // Rebuilds the full attribute tips with one entry per suit whose count is at least 1.
        // LookAllBtnClick applies the same rule, so the panel is not opened for an empty list.
        NGUITools.HideChildren(m_tipAttrTable, itemRoot03);
        List<Tab_EquipFusionBase> allSuitList = DataInstance<Tab_EquipFusionBase>.Instance.ListData;
        for (int i = 0; i < allSuitList.Count; i++)
        {
            int suitCount = GameManager.gameManager.EquipFusionManager.GetSuitCount(allSuitList[i].ID);
            if (suitCount < 1)
                continue;

            GameObject item = NGUITools.GetChild(m_tipAttrTable.gameObject, itemRoot03, m_tipAttrPref);
            EquipFusionTipsAttrItem suitItem = CheckAndAddComp<EquipFusionTipsAttrItem>(item);
            suitItem.Init(allSuitList[i].ID);
        }
        m_tipAttrTable.Reposition();
    }

    private void InitSuitList()
    {
        // Creates one tag per Tab_EquipFusionBase row in table order, locked suits included.
        // SetSuitTag later compares each tag's m_Index with the suit ID it receives.
        NGUITools.HideChildren(m_SuitGrid, itemRoot02);
        List<Tab_EquipFusionBase> allSuitList = DataInstance<Tab_EquipFusionBase>.Instance.ListData;
        for(int i = 0; i < allSuitList.Count; i++)
        {
            GameObject item = NGUITools.GetChild(m_SuitGrid.gameObject, itemRoot02, m_SuitItemObj);
            EquipFusionSuitTag suitItem = CheckAndAddComp<EquipFusionSuitTag>(item);
            suitItem.InitSuitTag(allSuitList[i]);
        }
        m_SuitGrid.Reposition();
    }

    private void InitEquipList()
    {
        // Creates one item per equipped piece returned by GetOnEquipList(true), each given its
        // slot from EquipPack and the current suit. The returned list is cleared after use.
        NGUITools.HideChildren(m_EquipGrid, itemRoot01);

        List<CItem> allEquipList = GameManager.gameManager.EquipFusionManager.GetOnEquipList(true);
        if(allEquipList != null && allEquipList.Count > 0)
        {
            for (int i = 0; i < allEquipList.Count; i++)
            {
                int EquipIndex = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(allEquipList[i].ItemGuid);
                GameObject item = NGUITools.GetChild(m_EquipGrid.gameObject, itemRoot01, m_EquipItemObj);
                EquipFusionItem suitItem = CheckAndAddComp<EquipFusionItem>(item);
                suitItem.InitEquipFusion(allEquipList[i], EquipIndex, m_selectSuitId);
            }
        }
        if (allEquipList != null)
            allEquipList.Clear();
        m_EquipGrid.Reposition();
    }

    private void UpdateEquipList(bool isNeedEffect)
    {
        // Refreshes each equip item made by InitEquipList for the current suit and slot, without
        // rebuilding the grid.
        for(int i = 0; i < m_EquipGrid.GetChildList().Count; i++)
        {
            EquipFusionItem item = CheckAndAddComp<EquipFusionItem>(m_EquipGrid.GetChildList()[i].gameObject);
            item.UpdateSuitName(m_selectSuitId, m_selectEquipIndex, isNeedEffect);
        }
    }

    private void UpdateSuitList()
    {
        // After a fusion only the suit tabs' red points change; the tags are not rebuilt.
        for (int i = 0; i < m_SuitGrid.GetChildList().Count; i++)
        {
            EquipFusionSuitTag suitTag = CheckAndAddComp<EquipFusionSuitTag>(m_SuitGrid.GetChildList()[i].gameObject);
            suitTag.UpdateRedPoint();
        }
    }

    /// <summary>
    /// 刷新左侧装备
    /// </summary>
    /// <param name="nIndex">第几个装备</param>
    public void SetLeftTag(int nIndex)
    {
        // Ignored while the fusion effect is shown. This only marks the selection and stores the
        // slot. The attributes and cost are refreshed by UpdateCenterEquipItem, which reads
        // m_selectEquipIndex.
        if (m_TupoEffect.transform.childCount >= 1)
            return;
        for (int i = 0; i < m_EquipGrid.GetChildList().Count; i++)
        {
            EquipFusionItem item = CheckAndAddComp<EquipFusionItem>(m_EquipGrid.GetChildList()[i].gameObject);
            if (item.m_Index == nIndex)
            {
                item.SetSelectTrue();
            }
            else
            {
                item.SetSelectFalse();
            }
        }
        m_selectEquipIndex = nIndex;
    }

    public void UpdateCenterEquipItem(CItem vEquipItem)
    {
        // Shows the given item in the center, then refreshes the cost and fusion attributes for
        // the stored suit and slot. The slot must therefore already be set, as AutoJump and
        // SetLeftTag do.
        if (m_TupoEffect.transform.childCount >= 1)
            return;

        m_EquipItemCtrl.ChangeItem(vEquipItem, m_EquipItemCtrlBitNum);
        m_EquipItemCtrl.SetBtnOnClickNoneBtn();
        SetNeedItem();
        UpdateFusionAttr();
    }

    private void UpdateFusionAttr(bool isNeedEffect = false)
    {

        // Fills the three attribute rows from the row with key suitId * 100 + slot; if there is no
        // row, the labels keep their old text. AttrIdList may hold at most three entries, one per
        // label pair, and an entry of -1 hides its row. The NGUI color tag tells whether the slot
        // is activated.
        int key = m_selectSuitId * 100 + m_selectEquipIndex;
        Tab_EquipFusionAttr attr = DataInstance<Tab_EquipFusionAttr>.Instance.GetDataById(key);
        if (attr == null)
            return;

        string attrColor = "[818181ff]";
        if (GameManager.gameManager.EquipFusionManager.IsActivited(key, m_selectSuitId))
        {
            attrColor = "[5fffb9ff]";
        }

        for (int i = 0; i < attr.AttrIdList.Count; i++)
        {
            if(attr.AttrIdList[i] != -1)
            {
                m_AttrNameList[i].text = UIManager.GetAttrNameById(attr.AttrIdList[i]);
                // Spacing is adjusted on the bare name before the color tag is put in front of it.
                UITool.AdjustLabelXSpace(m_AttrNameList[i], "：");
                m_AttrNameList[i].text = attrColor + m_AttrNameList[i].text;
                m_AttrValueList[i].text = attrColor + "+ " + UIManager.GetAttrValueTxt(attr.AttrValueList[i], (EPropertyType)attr.AttrIdList[i], 0);
                m_AttrNameList[i].gameObject.SetActive(true);
                m_AttrValueList[i].gameObject.SetActive(true);
                // After a fusion, one effect plays on each shown row.
                if (isNeedEffect)
                    EffectManager.Instance.CreateEffect(effectName, m_AttrEffectList[i], 0, effectName, 1000);
            }
            else
            {
                m_AttrNameList[i].gameObject.SetActive(false);
                m_AttrValueList[i].gameObject.SetActive(false);
            }
        }
    }

    public void SetSuitTag(int nIndex)
    {
        // nIndex is a suit ID: it is compared with each tag's m_Index and stored as
        // m_selectSuitId. After marking the tag, this refreshes the center art, equip items,
        // fusion attributes, suit bonuses and cost, then scrolls the suit list.
        if (m_TupoEffect.transform.childCount >= 1)
            return;

        for (int i = 0; i < m_SuitGrid.GetChildList().Count; i++)
        {
            EquipFusionSuitTag item = CheckAndAddComp<EquipFusionSuitTag>(m_SuitGrid.GetChildList()[i].gameObject);
            if (item.m_Index == nIndex)
            {
                item.SetSelectTrue();
            }
            else
            {
                item.SetSelectFalse();
            }
        }
        m_selectSuitId = nIndex;

        // The background icon is shown only for suit IDs up to 5.
        m_BgIcon.SetActive(nIndex <= 5);
        UpdateCeneterData();
        
        UpdateEquipList(false);
        UpdateFusionAttr();
        UpdateSuitAttr();

        SetNeedItem();

        automaticLocalization();
    }


    /// <summary>
    /// 自动定位到合适的位置
    /// </summary>
    void automaticLocalization()
    {
        // With more than three tags, the list springs to a position counted from the end. Here
        // value = count - suit ID, and x = 71 + 134 * (value - 3) when value is 3 or more, else 0;
        // y is fixed at -374. For example, 8 tags and suit 2 give value 6 and x = 71 + 134 * 3 =
        // 473. With three tags or fewer, the scroll view is simply reset.
        int count = m_SuitGrid.GetChildList().Count;
        if (count > 3)
        {
            Vector3 v = new Vector3(0, -374);
            int value = count - m_selectSuitId;
            if (value >= 3)
            {
                v.x = 71 + 134 * (value - 3);
            }
            SpringPanel.Begin(m_SuitListScrollView.gameObject, v, 10f);
        }
        else
        {
            m_SuitListScrollView.ResetPosition();
        }
    }

    private void UpdateCeneterData()
    {
        // Loads the suit's background from Texture/EquipFusion/ plus ShowBg through the asset
        // bundle loader, or hides it when ShowBg is empty, then shows the matching center model.
        // Tweens under every model, shown or hidden, are rewound and played again on each suit
        // change.
        Tab_EquipFusionBase data = DataInstance<Tab_EquipFusionBase>.Instance.GetDataById(m_selectSuitId);
        if (data == null)
            return;

        if (data.ShowBg != "")
        { 
            m_CenterBG.gameObject.SetActive(true);

            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("Texture/EquipFusion/");
            sb.Append(data.ShowBg);
            string path = sb.ToString();
            // The pooled builder is recycled only after ToString has produced the path string.
            MyStrBuilder.Recycle(sb);
            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(path, m_CenterBG));
        }
        else
        {
            m_CenterBG.gameObject.SetActive(false);
        }
        for (int i = 0; i < m_suitObjList.Count; i++)
        {
            m_suitObjList[i].SetActive(m_suitObjList[i].name == data.CenterModel);
            UITweener[] tweeners = m_suitObjList[i].transform.GetComponentsInChildren<UITweener>();
            for (int j = 0; j < tweeners.Length; j++)
            {
                tweeners[j].ResetToBeginning();
                tweeners[j].PlayForward();
            }
        }
    }

    private void UpdateSuitAttr(bool isNeedEffect = false)
    {

        // Shows the suit name, the collected count as (n/10) in one color for 0 and another
        // otherwise, and the five bonus rows. With isNeedEffect, the scroll position is kept
        // instead of reset.
        Tab_EquipFusionBase data = DataInstance<Tab_EquipFusionBase>.Instance.GetDataById(m_selectSuitId);
        if (data == null)
            return;

        int suitCount = GameManager.gameManager.EquipFusionManager.GetSuitCount(m_selectSuitId);

        string color = "[5fffb9ff]";
        if (suitCount == 0)
        {
            color = "[FF5D6Bff]";
        }
        m_suitName.text = data.Name + StrDictionary.GetClientDictionaryString(60000041);

        StringBuilder sb = MyStrBuilder.Get();
        sb.Append(color);
        sb.Append("(");
        sb.Append(suitCount);
        sb.Append("/10)");

        string suitstr = sb.ToString();
        MyStrBuilder.Recycle(sb);
        m_suitCount.text = suitstr;

        int activeValue;
        for (int i = 0; i < m_AttrItems.Count; i++)
        {
            m_AttrItems[i].Init(out activeValue, (i + 1) * 2, m_selectSuitId, false, -1 ,m_CenterOnChild, isNeedEffect);
        }

        m_attrTable.Reposition();
        if (!isNeedEffect)
            m_SuitAttrScrollView.ResetPosition();
    }

    private void SetNeedItem(bool isNeedDelay = false)
    {
        // Shows the cost item with the backpack count against CostItemNum and sets m_IsEnough,
        // then checks whether the same slot of the previous suit is activated. For example, suit 3
        // and slot 4 give key 304 and preKey 204. If there is no Tab_EquipFusionBase row for the
        // previous ID, the slot counts as pre-activated. If either table row for the current
        // selection is missing, this returns early without touching the buttons.
        Tab_EquipFusionBase suitBase = DataInstance<Tab_EquipFusionBase>.Instance.GetDataById(m_selectSuitId);
        if (suitBase == null)
            return;

        int key = m_selectSuitId * 100 + m_selectEquipIndex;
        Tab_EquipFusionAttr data = DataInstance<Tab_EquipFusionAttr>.Instance.GetDataById(key);
        if (data == null)
            return;
        int ItemId = data.CostItemId;
        // A temporary item holding only the data ID and the held count, used for display.
        CItem item = new CItem();
        item.ItemId = ItemId;
        item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(ItemId);
        m_NeedItemCtrl.SetNeedCount(data.CostItemNum, true, false);
        m_NeedItemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(1003));
        m_NeedItemCtrl.SetBtnOnClickNoneBtn();
        m_IsEnough = item.ItemCount >= data.CostItemNum;

        Tab_EquipFusionBase preSuitBase = DataInstance<Tab_EquipFusionBase>.Instance.GetDataById(m_selectSuitId - 1);
        int preKey = (m_selectSuitId - 1) * 100 + (key % 100);
        if (preSuitBase == null)
        {
            m_IsPreActivited = true;
        }
        else
        {
            m_IsPreActivited = GameManager.gameManager.EquipFusionManager.IsActivited(preKey, m_selectSuitId - 1);
        }

        if (GameManager.gameManager.EquipFusionManager.IsActivited(key, m_selectSuitId))
        {
            // With isNeedDelay, the switch to the activated layout is left to SetActivitedBtn,
            // which holds it back by 1.5 seconds.
            if (isNeedDelay)
                StartCoroutineManager.inst.StartCoroutine(SetActivitedBtn());
            else
            {
                // Activated layout: the cost area and its buttons are hidden, and the suit-bonus
                // view grows to a clip 250 high at y -36.
                m_activeBtn.GetComponent<BoxCollider>().enabled = true;
                m_SuitAttrPanel.baseClipRegion = new Vector4(0, 0, 360, 250);
                m_SuitAttrScrollViewCollider.height = 250;
                m_SuitAttrPanel.transform.localPosition = new Vector3(111, -36, 0);
                m_SuitAttrScrollViewCollider.transform.localPosition = new Vector3(111, -36, 0);
                m_consumeTitle.SetActive(false);
                m_itemRoot.SetActive(false);
                m_activeBtn.SetActive(false);
                m_unlockBtn.SetActive(false);
                m_activitedBtn.SetActive(true);
                m_SuitAttrPanel.clipOffset = new Vector2(0, 0);
                m_SuitAttrScrollViewCollider.ResizeCollider();
                m_SuitAttrScrollView.ResetPosition();
            }
        }
        else
        {
            // Not-activated layout: the clip is 116 high at y 34 and the cost area is shown. The
            // unlock button replaces the activate button while the previous suit's slot is not
            // activated. The red point needs enough items, that slot activated, and ChangeJobLevel
            // at least equal to Unlock.
            m_activeBtn.GetComponent<BoxCollider>().enabled = true;
            m_SuitAttrPanel.baseClipRegion = new Vector4(0, 0, 360, 116);
            m_SuitAttrScrollViewCollider.height = 116;
            m_SuitAttrPanel.transform.localPosition = new Vector3(111, 34, 0);
            m_SuitAttrScrollViewCollider.transform.localPosition = new Vector3(111, 34, 0);
            m_consumeTitle.SetActive(true);
            m_itemRoot.SetActive(true);
            m_unlockBtn.SetActive(!m_IsPreActivited);
            m_activeBtn.SetActive(m_IsPreActivited);
            m_activitedBtn.SetActive(false);
            m_btnRedPoint.SetActive(m_IsEnough && m_IsPreActivited && GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel >= suitBase.Unlock);
            var tempOffset = m_SuitAttrPanel.clipOffset;
            m_SuitAttrPanel.clipOffset = new Vector2(0, 0);
            // The collider and scroll position are updated to fit the new clip region.
            m_SuitAttrScrollViewCollider.ResizeCollider();
            m_SuitAttrScrollView.ResetPosition();
        }
    }

    private IEnumerator SetActivitedBtn()
    {
        // Reaches the same end state as the immediate activated layout in SetNeedItem, 1.5 seconds
        // later. The activate button's collider is off during the wait and is turned back on
        // before the button is hidden.
        m_activeBtn.GetComponent<BoxCollider>().enabled = false;
        yield return new WaitForSeconds(1.5f);
        m_SuitAttrPanel.baseClipRegion = new Vector4(0, 0, 360, 250);
        m_SuitAttrScrollViewCollider.height = 250;
        m_SuitAttrPanel.transform.localPosition = new Vector3(111, -36, 0);
        m_SuitAttrScrollViewCollider.transform.localPosition = new Vector3(111, -36, 0);
        m_consumeTitle.SetActive(false);
        m_itemRoot.SetActive(false);
        m_activeBtn.SetActive(false);
        m_unlockBtn.SetActive(false);
        m_activitedBtn.SetActive(true);
        m_activeBtn.GetComponent<BoxCollider>().enabled = true;
        m_SuitAttrPanel.clipOffset = new Vector2(0, 0);
        m_SuitAttrScrollViewCollider.ResizeCollider();
        m_SuitAttrScrollView.ResetPosition();
    }

    /// <summary>
    /// 更新
    /// </summary>
    private void UpdateFusionData()
    {
        // Handler for Event_UpdateFusionData. The effect created under m_TupoEffect in group TuPo
        // makes the selection handlers and activation ignore input while it is a child there.
        // Every part is then refreshed with its effect flag, the button swap is delayed, and the
        // tips list is rebuilt for the new suit counts.
        GameManager.gameManager.SoundManager.PlaySoundEffect(21047, 1f);
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_RongShen_02", m_TupoEffect, 0, "TuPo", 3000);
        UpdateEquipList(true);
        UpdateSuitList();
        UpdateFusionAttr(true);
        UpdateSuitAttr(true);
        SetNeedItem(true);
        InitLookAllAttrTips();
    }

    private void ActiveBtnClick(GameObject go)
    {
        // Sends CG_EquipFusion with the selected suit ID and slot. The item check shows its tip
        // even while the effect is shown. The previous-slot rule is not checked here, because
        // SetNeedItem shows the activate button only when that rule holds.
        if(!m_IsEnough)
        {
            MessageTipManager.ShowTips(30003015);
            return;
        }

        if (m_TupoEffect.transform.childCount >= 1)
            return;

        CG_EquipFusion vNetData = new CG_EquipFusion();
        vNetData.FustionBaseId = m_selectSuitId;
        vNetData.FustionIndex = m_selectEquipIndex;
        NetworkSystem.Instance.SendMessage(vNetData);
    }

    private void LookAllBtnClick(GameObject go)
    {
        // Opens the tips panel only if at least one suit has a count of 1 or more, the same rule
        // InitLookAllAttrTips uses for its entries; otherwise a tip is shown.
        bool isNoEffect = true;
        List<Tab_EquipFusionBase> allSuitList = DataInstance<Tab_EquipFusionBase>.Instance.ListData;
        for (int i = 0; i < allSuitList.Count; i++)
        {
            int suitCount = GameManager.gameManager.EquipFusionManager.GetSuitCount(allSuitList[i].ID);
            if (suitCount >= 1)
            {
                isNoEffect = false;
                break;
            }
        }

        if(isNoEffect)
        {
            MessageTipManager.ShowTips(30003001);
            return;
        }

        if (!m_TipsAttrPanel.activeSelf)
        {
            m_TipsAttrPanel.SetActive(true);
        }
    }

    private void LookAllMaskClick(GameObject go)
    {
        // Clicking the mask closes the tips panel.
        if (m_TipsAttrPanel.activeSelf)
            m_TipsAttrPanel.SetActive(false);
    }
}
