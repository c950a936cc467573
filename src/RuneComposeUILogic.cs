/*
 * Runs the rune compose panel. Awake binds widgets and builds a two-level recipe list from
 * Tab_ItemCompoundBase: one header per recipe Type and one clickable entry per recipe. Clicking an
 * entry stores its recipe id in CurId. InitComposePanel then redraws the target rune, gold cost,
 * two material slots and attributes from the tables and the player's rune data. The compose button
 * sends CG_NewCompound_Ask. OnCompose, driven by Event_RuneCompose, refreshes the panel and
 * replays the effect.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.Item;

class RuneComposeUILogic : ComponentBase
{
    private AttributeList m_attrlist;
    private GameObject RuneComposeItemPrefab = null;
    private UITable RuneComposeList = null;
    private UIScrollView ScrollView = null;
    private UILabel RuneComposeDesc = null;
    private UIItemCtrl TargetItemCtrl = null;
    private UIItemCtrl GoldItemCtrl = null;
    private GameObject m_GoldItemObj = null;

    /// <summary>
    /// The material controls, their root objects and their name labels are parallel arrays. Index i
    /// in each refers to the i-th entry of a recipe's RequireIDList, so at most two materials are
    /// shown.
    /// </summary>
    private UIItemCtrl[] ComposeItemCtrl = new UIItemCtrl[2];
    private GameObject[] m_ComposeItemRoot = new GameObject[2];
    private UILabel[] m_NameLab = new UILabel[2];

    private UILabel TargetName = null;
    private UILabel[] RuneAttr = new UILabel[2];


    private GameObject RateObj = null;
    private UIButton ComposeBtn = null;
    private Transform EffectParent = null;
    private GameObject EffectPrefab = null;
    private GameObject Effect = null;
    /// <summary>
    /// Id of the selected Tab_ItemCompoundBase row, taken from the clicked entry's GameObject name.
    /// A value of -1 means nothing is selected and the panel shows empty slots.
    /// </summary>
    private int CurId = -1;
    /// <summary>
    /// The disabled state of this button marks the current selection. It is re-enabled when another
    /// entry is picked.
    /// </summary>
    private UIButton LastClickButton = null;
    
    private int m_GoldBitNum = 0;
    private int m_ComposeBitNum = 0;
    private int m_ComposeTargetNum = 0;

    private RuneData RuneData
    {
        get { return GameManager.gameManager.PlayerDataPool.RuneData; }
    }

    public override void Awake() {
        m_GoldBitNum = Utils.GetBitNumOfItemShowTypeList(4002);
        m_ComposeBitNum = Utils.GetBitNumOfItemShowTypeList(4003);
        m_ComposeTargetNum = Utils.GetBitNumOfItemShowTypeList(4004);

    
        // InitBind must run first, because Init and the effect instantiation below use the prefab,
        // table, scroll view and effect fields it fills.
        InitBind();
        Init();

        Effect = GameObject.Instantiate(EffectPrefab, EffectParent);
        Effect.SetActive(false);
        // The true argument also collects renderers on inactive children, so every part of the
        // effect draws on the TYPE_POP sorting layer.
        Renderer[] renders = Effect.GetComponentsInChildren<Renderer>(true);
        for(int i = 0; i < renders.Length; i++)
            renders[i].sortingLayerName = "TYPE_POP";

        UIManager.SetLabel(RuneComposeDesc, StrDictionary.GetClientDictionaryString(2030145));
    }

    public override void OnEnable()
    {
        InitComposePanel();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, InitComposePanel);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_RuneCompose, OnCompose);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateRuneSpar, InitComposePanel);
        // Caches the compose tab id, so RuneControlUILogic.Start reopens this tab the next time
        // the window opens.
        UIManager.AddCacheUIInfo((int)RuneControlUILogic.RuneTabType.RuneCompose);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, InitComposePanel);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_RuneCompose, OnCompose);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateRuneSpar, InitComposePanel);
        // Hides the effect, so a half-played effect is not visible when the panel is shown again.
        Effect.SetActive(false);
    }

    public override void OnDestroy()
    {
        // Routes through OnDisable, so the three event handlers are also removed when the
        // component is destroyed.
        OnDisable();
    }

    /// <summary>
    /// Widgets are fetched by fixed positions in the attribute list, so the list order in the
    /// prefab must match these indexes.
    /// </summary>
    private void InitBind()
    {
        m_attrlist = GetAttrList();
        RuneComposeItemPrefab = m_attrlist.m_lstGameObj[0];
        RuneComposeList = m_attrlist.m_lstGameObj[1].GetComponent<UITable>();
        ScrollView = m_attrlist.m_lstGameObj[2].GetComponent<UIScrollView>();
        RuneComposeDesc = m_attrlist.m_lstGameObj[3].GetComponent<UILabel>();
        TargetItemCtrl = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[4], true);
        GoldItemCtrl = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[5], true);
        ComposeItemCtrl[0] = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[6], true);
        ComposeItemCtrl[1] = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[7], true);
        TargetName = m_attrlist.m_lstGameObj[8].GetComponent<UILabel>();
        RuneAttr[0] = m_attrlist.m_lstGameObj[9].GetComponent<UILabel>();
        RuneAttr[1] = m_attrlist.m_lstGameObj[10].GetComponent<UILabel>();
        RateObj = m_attrlist.m_lstGameObj[11];
        ComposeBtn = m_attrlist.m_lstGameObj[12].GetComponent<UIButton>();
        EffectParent = m_attrlist.m_lstGameObj[13].transform;
        EffectPrefab = m_attrlist.m_lstGameObj[14];

        // The item control objects' parents, not the objects themselves, hold the Root and Lock
        // children that SetItemCtrlActive switches.
        m_ComposeItemRoot[0] = m_attrlist.m_lstGameObj[18];
        m_ComposeItemRoot[1] = m_attrlist.m_lstGameObj[19];
        m_GoldItemObj = m_attrlist.m_lstGameObj[20];

        m_NameLab[0] = m_attrlist.m_lstLabel[0];
        m_NameLab[1] = m_attrlist.m_lstLabel[1];

        UIEventListener.Get(m_attrlist.m_lstUIButton[0].gameObject).onClick = OnComposeBtnClick;
    }

    /// <summary>
    /// The header whose child list is currently expanded, or null when all headers are collapsed.
    /// SetComposeParentActive uses it to toggle.
    /// </summary>
    Transform m_CurRuneComposeParentBtn = null;

    /// <summary>
    /// First collapses every header, then opens the clicked one. Clicking the header that is
    /// already open leaves all headers collapsed, because SetComposeParentActive treats a second
    /// activation as a toggle. The table is then repositioned and the scroll view is clamped to the
    /// new height.
    /// </summary>
    public void OnRuneComposeParentBtnClick(GameObject go)
    {
        int num = SetAllParentChildFalse(go);
        SetComposeParentActive(go.transform, true);
        RuneComposeList.Reposition();
        ScrollView.RestrictWithinBounds(true);
    }

    public void OnRuneComposeItemBtnClick(GameObject go)
    {
        int id = -1;
        // Entry GameObjects are named with their recipe id in ResetRuneComposeItem. A name that is
        // not a number is ignored.
        if (!int.TryParse(go.name, out id))
            return;

        Tab_ItemCompoundBase data = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(id);
        if (data == null)
            return;

        if (IsComposeUnLock(data.CompoundID) == false)
            return;

        // Only the clicked entry's siblings are recolored here. A previously selected entry under
        // another header gets its label color back when that header is next expanded.
        if (LastClickButton != null)
            LastClickButton.isEnabled = true;
        UIButton button = go.GetComponent<UIButton>();
        if (button != null)
        {
            button.isEnabled = false;
            LastClickButton = button;

            Transform trans = go.transform.parent;
            if (trans != null)
            {
                for (int i = 0; i < trans.childCount; i++)
                    ResetRuneComposeLabelColor(trans.GetChild(i));
            }
        }

        CurId = id;

        InitComposePanel();

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
    }

    /// <summary>
    /// Sends a request only when an entry is selected and its recipe is still unlocked. Inside
    /// InitComposePanel the button is also disabled when gold or materials are short.
    /// </summary>
    public void OnComposeBtnClick(GameObject go)
    {
        if (CurId < 0)
            return;

        // IsComposeUnLock looks the recipe's CompoundID up in Tab_RuneAttr, the same id the item
        // click checks.
        Tab_ItemCompoundBase data = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(CurId);
        if (data == null || IsComposeUnLock(data.CompoundID) == false)
            return;

        // ItemId carries the recipe row id (CurId), not the id of the rune that is produced.
        CG_NewCompound_Ask packet = new CG_NewCompound_Ask();
        packet.ItemId = CurId;
        packet.IsEquipCompound = false;
        NetworkSystem.Instance.SendMessage(packet);
    }

    private void OnCompose(int nAddExp)
    {
        // Redraws counts and levels first, so the materials just spent are reflected before the
        // tip and effect appear.
        InitComposePanel();

        if (nAddExp > 0)
        {
            MessageTipManager.ShowTips(4907, nAddExp);
        }
        
        // Turning the effect off before turning it on makes an effect that is already showing
        // start again from the beginning.
        Effect.SetActive(false);
        Effect.SetActive(true);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22032, 1);
    }
    
    /// <summary>
    /// Builds the list once, from Awake. Lock states computed here are not re-evaluated by
    /// InitComposePanel.
    /// </summary>
    private void Init()
    {
        List<Tab_ItemCompoundBase> listData = DataInstance<Tab_ItemCompoundBase>.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            // Keeps only recipes whose Type divided by 100 equals 3. For example, Type 305 is kept
            // and Type 405 is skipped.
            if (listData[i].Type / 100 != 3)
                continue;

            bool bRuneParent = false;
            // Headers are found by their Type as the object name, so all recipes with the same
            // Type share one header.
            Transform trans = RuneComposeList.transform.Find(listData[i].Type.ToString());
            if (trans == null)
            {
                GameObject go = GameObject.Instantiate(RuneComposeItemPrefab, RuneComposeList.transform);
                go.name = listData[i].Type.ToString();
                ResetRuneComposeParent(go.transform, listData[i].Type);

                bRuneParent = true;

                // A new header starts with its child list hidden, so every group begins collapsed.
                trans = go.transform;
                Transform child = trans.Find("ChildList");
                if (child != null)
                    child.gameObject.SetActive(false);
            }
            Transform childList = trans.Find("ChildList");
            if (childList != null)
            {
                // bRuneParent tells ResetRuneComposeItem whether the template entry under a fresh
                // header is still unused and can be filled instead of cloned.
                ResetRuneComposeItem(childList, listData[i], bRuneParent);
            }
        }

        RuneComposeList.Reposition();
        ScrollView.ResetPosition();
    }

    /// <summary>
    /// Sets the header label from Tab_ItemCompoundType and replaces its click handlers with
    /// OnRuneComposeParentBtnClick. The header keeps its default look when the type row is missing.
    /// </summary>
    private void ResetRuneComposeParent(Transform trans, int nId)
    {
        Tab_ItemCompoundType data = DataInstance<Tab_ItemCompoundType>.Instance.GetDataById(nId);
        if (data == null)
            return;

        Transform child = trans.Find("Name");
        if (child != null)
            UIManager.SetLabel(child.GetComponent<UILabel>(), data.Name);

        UIButton button = trans.GetComponent<UIButton>();
        if (button != null)
        {
            button.onClick.Clear();
            UIEventListener.Get(button.gameObject).onClick = OnRuneComposeParentBtnClick;
        }
    }

    /// <summary>
    /// Colors an entry's Active/Name label. Enabled entries get light text. The disabled entry,
    /// which is the selected one, gets dark text.
    /// </summary>
    private void ResetRuneComposeLabelColor(Transform go)
    {
        UIButton button = go.GetComponent<UIButton>();
        if (button != null)
        {
            Transform ActiveTrans = go.transform.Find("Active");
            if (ActiveTrans != null)
            {
                Transform label = ActiveTrans.Find("Name");
                if (label != null)
                {
                    UILabel l = label.GetComponent<UILabel>();
                    if (button.isEnabled)
                        UIManager.SetLabelColor(l, "[B8D7FFFF]");
                    else
                        UIManager.SetLabelColor(l, "[2D303CFF]");
                }
            }
        }
    }

    /// <summary>
    /// Fills one recipe entry. The recipe is skipped when its CompoundID has no Tab_RuneAttr row,
    /// or when that row's ID has no Tab_CommonItem row.
    /// </summary>
    private void ResetRuneComposeItem(Transform list, Tab_ItemCompoundBase data, bool bNew)
    {
        if (data == null)
            return;

        Tab_RuneAttr runeAttrData = DataInstance<Tab_RuneAttr>.Instance.GetDataById(data.CompoundID);
        if (runeAttrData == null)
            return;

        Tab_CommonItem itemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(runeAttrData.ID);
        if (itemData == null)
            return;

        GameObject go = null;
        // The first recipe under a new header reuses child 0 of the list. Each later recipe clones
        // child 0 into the same list.
        if (bNew)
            go = list.GetChild(0).gameObject;
        else
            go = GameObject.Instantiate(list.GetChild(0).gameObject, list);
        go.name = data.ID.ToString();

        bool bActive = true;
        // An entry is locked when UnLockTowerId is 0 or more and the player's tower progress is
        // below it. For example, a requirement of 5 with progress 3 is locked, and -1 is never
        // locked.
        int nCurTowerId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDID_TowerID);
        if (runeAttrData.UnLockTowerId >= 0 && nCurTowerId < runeAttrData.UnLockTowerId)
            bActive = false;

        Transform subTrans = go.transform.Find("Active");
        if (subTrans != null)
        {
            subTrans.gameObject.SetActive(bActive);

            Transform label = subTrans.Find("Name");
            if (label != null)
            {
                UILabel l = label.GetComponent<UILabel>();
                UIManager.SetLabel(l, itemData.Name);
            }
        }
        
        // Active and Lock are shown as opposites. Both show the item name, and the Lock variant
        // adds the required tower's name.
        subTrans = go.transform.Find("Lock");
        if (subTrans != null)
        {
            subTrans.gameObject.SetActive(!bActive);

            Transform label = subTrans.Find("Name");
            if (label != null)
            {
                UILabel l = label.GetComponent<UILabel>();
                UIManager.SetLabel(l, itemData.Name);
            }
            
            label = subTrans.Find("Desc");
            if (label != null)
                UIManager.SetLabel(label.GetComponent<UILabel>(), GetTowerName(runeAttrData.UnLockTowerId));
        }

        UIButton button = go.GetComponent<UIButton>();
        if (button != null)
        {
            button.onClick.Clear();
            UIEventListener.Get(button.gameObject).onClick = OnRuneComposeItemBtnClick;
        }
    }

    /// <summary>
    /// Collapses every header through SetComposeParentActive with false. That path does not change
    /// m_CurRuneComposeParentBtn, so the toggle check in the following activation still works.
    /// </summary>
    private int SetAllParentChildFalse(GameObject go)
    {
        int num = 0;
        for (int i = 0; i < RuneComposeList.transform.childCount; i++)
        {
            Transform trans = RuneComposeList.transform.GetChild(i);
            if (trans != null)
            {
                SetComposeParentActive(trans, false);
                if (trans.gameObject == go)
                    num = i;
            }
        }
        return num;
    }

    /// <summary>
    /// Sets the background sprite and the color of the title label (child 0) from bActive before
    /// the toggle check. The arrow and child list then follow the bActive value that results from
    /// that check.
    /// </summary>
    private void SetComposeParentActive(Transform trans, bool bActive)
    {
        if (trans == null)
            return;
        Transform bgTrans = trans.Find("bgSp");
        if (bgTrans != null)
        {
            UISprite bgSp = bgTrans.GetComponent<UISprite>();
            if (bgSp != null)
            {
                if (bActive)
                    bgSp.spriteName = "1_public_BtnH_1";
                else
                    bgSp.spriteName = "1_public_BtnH_0";
            }
        }
        UILabel TitleLabel = trans.GetChild(0).GetComponent<UILabel>();
        if (TitleLabel != null)
        {
            if (bActive)
                TitleLabel.color = Utils.GetColorByString("2D303C");
            else
                TitleLabel.color = Utils.GetColorByString("B8D7FF");
        }

        // A second activation of the open header collapses it and clears the tracking field. Any
        // other activation records this header as the open one.
        if (bActive && trans == m_CurRuneComposeParentBtn)
        {
            m_CurRuneComposeParentBtn = null;
            bActive = false;
        }
        else if(bActive)
        {
            m_CurRuneComposeParentBtn = trans;
        }

        // The arrow is unrotated when expanded and turned 180 degrees about Z when collapsed.
        Transform arrowTrans = trans.Find("Arrow");
        if(bActive)
        {
            arrowTrans.localRotation = Quaternion.identity;
        }
        else
        {
            arrowTrans.localRotation = Quaternion.Euler(0.0f, 0.0f, 180.0f);
        }

        Transform childList = trans.Find("ChildList");
        if (childList != null)
        {
            childList.gameObject.SetActive(bActive);
            // On expand, the grid is laid out again and the entry labels are recolored, so the
            // selection color is correct for entries hidden earlier.
            if (bActive)
            {
                UIGrid grid = childList.GetComponent<UIGrid>();
                if (grid != null)
                    grid.Reposition();

                for (int i = 0; i < childList.childCount; i++)
                    ResetRuneComposeLabelColor(childList.GetChild(i));
            }
        }
    }

    /// <summary>
    /// Applies the same unlock rule as ResetRuneComposeItem. It also shows tip 4905 with the tower
    /// name when locked, and returns false when the rune row is missing.
    /// </summary>
    private bool IsComposeUnLock(int nId)
    {
        Tab_RuneAttr data = DataInstance<Tab_RuneAttr>.Instance.GetDataById(nId);
        if (data == null)
            return false;

        if (data.UnLockTowerId < 0)
            return true;

        int nCurTowerId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDID_TowerID);
        if (nCurTowerId >= data.UnLockTowerId)
            return true;

        MessageTipManager.ShowTips(4905, GetTowerName(data.UnLockTowerId));

        return false;
    }

    /// <summary>
    /// Joins the tower's TowerName and Name fields. Returns an empty string when the id has no row,
    /// for example -1.
    /// </summary>
    private string GetTowerName(int nId)
    {
        Tab_CopySceneTower data = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(nId);
        if (data != null)
        {
            return data.TowerName + data.Name;
        }
        return "";
    }

    /// <summary>
    /// Redraws the right-hand side for CurId. It runs on enable, on item and spar update events,
    /// after a selection, and after a compose.
    /// </summary>
    private void InitComposePanel()
    {
        // With no selection, the slot roots are hidden and their Lock children are shown, and the
        // button, rate object and attribute labels are hidden.
        if(CurId < 0)
        {
            TargetItemCtrl.gameObject.SetActive(false);
            SetItemCtrlActive(m_GoldItemObj.transform.parent, false);
            for(int i = 0; i < m_ComposeItemRoot.Length; i++)
            {
                SetItemCtrlActive(m_ComposeItemRoot[i].transform.parent, false);
            }
            ComposeBtn.gameObject.SetActive(false);

            RateObj.SetActive(false);
            for (int i = 0; i < RuneAttr.Length; i++)
                RuneAttr[i].gameObject.SetActive(false);
        }
        else
        {
            TargetItemCtrl.gameObject.SetActive(true);
            SetItemCtrlActive(m_GoldItemObj.transform.parent, true);
            for (int i = 0; i < m_ComposeItemRoot.Length; i++)
            {
                SetItemCtrlActive(m_ComposeItemRoot[i].transform.parent, true);
            }
            ComposeBtn.gameObject.SetActive(true);

            Tab_ItemCompoundBase data = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(CurId);
            if (data == null)
                return;

            // 目标
            CItem item = TargetItemCtrl.Item;
            // Each control keeps its CItem between redraws. A new CItem is created only when none
            // exists, and CleanUp runs before the ids are set.
            if (item == null)
                item = new CItem();
            item.CleanUp();
            item.ItemId = data.CompoundID;

            TargetItemCtrl.ChangeItem(item, m_ComposeTargetNum);
            TargetItemCtrl.SetBtnOnClickNoneBtn();

            // 消耗
            item = GoldItemCtrl.Item;
            if (item == null)
                item = new CItem();
            item.CleanUp();
            // The gold slot's count is the player's money of the recipe's CostType, not an
            // inventory count.
            item.ItemId = 160000023;
            item.ItemCount = (int)GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(data.CostType);
            GoldItemCtrl.SetNeedCount(data.CostValue, true);
            GoldItemCtrl.ChangeItem(item, m_GoldBitNum);
            GoldItemCtrl.SetBtnOnClickNoneBtn();

            // 判断够不够
            bool bEnoughValue = true;
            // For example, with a CostValue of 500 and money of 300, the recipe is already marked
            // as not affordable before materials are checked.
            if (item.ItemCount < data.CostValue)
                bEnoughValue = false;

            int nTotalExp = 0;
            // Stops at the shorter of the two slot arrays and RequireIDList. RequireNumList must
            // have at least as many entries as are read here.
            for (int i = 0; i < ComposeItemCtrl.Length; i++)
            {
                if (i >= data.RequireIDList.Count)
                    break;

                int nItemId = data.RequireIDList[i];
                item = ComposeItemCtrl[i].Item;
                if (item == null)
                    item = new CItem();
                item.CleanUp();
                item.ItemId = data.RequireIDList[i];
                item.ItemCount = RuneData.GetRuneCountById(nItemId);
                ComposeItemCtrl[i].SetNeedCount(data.RequireNumList[i], true);
                ComposeItemCtrl[i].ChangeItem(item, m_ComposeBitNum);
                ComposeItemCtrl[i].SetBtnOnClickNoneBtn();

                // The experience the compose will give is the sum, over the materials, of the
                // compose experience of the player's highest-level rune of each id. A material the
                // player does not own adds nothing.
                SMDRuneDataUnit unit = RuneData.GetHighestLevelRuneUnit(nItemId);
                if (unit != null)
                    nTotalExp += RuneData.GetRuneComposeExp(unit);

                if (item.ItemCount < data.RequireNumList[i])
                {
                    bEnoughValue = false;
                }

                var sb = MyStrBuilder.Get();
                sb.Append(item.GetName());
                sb.Append(" lv.");
                // A material the player does not own is labelled as level 1.
                sb.Append(unit != null ? unit.Level : 1);
                string ss = sb.ToString();
                MyStrBuilder.Recycle(sb);
                UIManager.SetLabel(m_NameLab[i], ss);
                UIManager.SetLabelColorByQuality(m_NameLab[i], item.GetQuality());
            }

            // 目标
            int nLv = RuneData.GetRuneLevelByExp(data.CompoundID, nTotalExp);
            Tab_CommonItem itemAttr = DataInstance<Tab_CommonItem>.Instance.GetDataById(data.CompoundID);
            if (itemAttr != null)
            {
                var sb = MyStrBuilder.Get();
                sb.Append(itemAttr.Name);
                sb.Append(" lv.");
                sb.Append(nLv);
                string ss = sb.ToString();
                MyStrBuilder.Recycle(sb);
                UIManager.SetLabel(TargetName, ss);
                UIManager.SetLabelColorByQuality(TargetName, itemAttr.Quality);
            }
            Tab_RuneAttr attrData = DataInstance<Tab_RuneAttr>.Instance.GetDataById(data.CompoundID);
            if (attrData != null)
            {
                for (int i = 0; i < attrData.AttrIDList.Count; i++)
                {
                    if (i >= RuneAttr.Length)
                        break;

                    // A negative attribute id hides that attribute row.
                    if (attrData.AttrIDList[i] < 0)
                    {
                        RuneAttr[i].gameObject.SetActive(false);
                    }
                    else
                    {
                        RuneAttr[i].gameObject.SetActive(true);
                        UIManager.SetLabel(RuneAttr[i], StrDictionary.GetClientDictionaryString(attrData.AttrIDList[i]));
                        Transform valueTrans = RuneAttr[i].transform.Find("Value");
                        if (valueTrans != null)
                        {
                            // For example, with a base of 100, an increment of 20 and a preview
                            // level of 3, the value is 100 + 20 × 2 = 140.
                            var value = attrData.AttrValueList[i] + attrData.AttrValueIncList[i] * (nLv - 1);
                            string s = UIManager.GetAttrValueStringIncOrDel(value, (EPropertyType)(attrData.AttrIDList[i]));
                            UIManager.SetLabel(valueTrans.GetComponent<UILabel>(), s);
                        }
                    }
                }
            }

            // The rate object and the compose button are enabled only when gold and every material
            // count meet their requirements.
            RateObj.SetActive(bEnoughValue);
            ComposeBtn.isEnabled = bEnoughValue;
        }
    }

    /// <summary>
    /// Shows the Root child and hides the Lock child, or the reverse. Either child may be missing.
    /// </summary>
    private void SetItemCtrlActive(Transform trans, bool bActive)
    {
        Transform t = trans.Find("Root");
        if (t != null)
            t.gameObject.SetActive(bActive);
        t = trans.Find("Lock");
        if (t != null)
            t.gameObject.SetActive(!bActive);
    }
}
