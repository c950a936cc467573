/*
 * Drives a screen that shows the player's equipped items in seven slots and the bag in a scrolling
 * grid five cells wide, with step, type and part dropdowns that filter the bag. Awake sizes the
 * arrays, binds scene objects by index from an AttributeList, hooks the wrap-content render
 * callback, and then runs a first refresh. Each refresh reads live data from
 * GameManager.gameManager.PlayerDataPool.BenYuanData, sorts a copy of the bag, filters it by
 * m_SelectIndex, and splits it into rows in m_BagList. UIWrapContentHelper then draws those rows
 * through OnRenderWrapContent. Events registered in OnEnable trigger refreshes and equip or
 * unequip effects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class BenYuanMainUI : ComponentBase
{
    /// <summary>
    /// Goes through the global data pool on every access rather than caching, so each refresh sees
    /// the current bag and equip lists.
    /// </summary>
    private BenYuanData BenYuanData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.BenYuanData;
        }
    }

    /// <summary>
    /// The order matters here. InitVariables must run before InitInspector, because InitInspector
    /// loops over the array lengths set there. The helper can only be created once m_WrapContent is
    /// bound. RefreshEquipAndBag must run before Start, because InitEffect reads which equip slots
    /// it has activated.
    /// </summary>
    public override void Awake()
    {
        this.InitVariables();
        this.InitInspector();
        // The helper calls OnRenderWrapContent with a row object and its row index whenever a
        // visible row needs drawing.
        this.m_WrapContentHelper = UIWrapContentHelper.Create(this.m_WrapContent);
        this.m_WrapContentHelper.OnRenderEvent = new UIWrapContentHelper.UIWrapContentRenderDelegate(this.OnRenderWrapContent);
        // All three dropdown panels start closed; OnSelectBtnClick opens them.
        this.m_StepPanel.SetActive(false);
        this.m_TypePanel.SetActive(false);
        this.m_PartPanel.SetActive(false);
        this.RefreshEquipAndBag();
        // Start and OnEnable are invoked directly here, so the effects are set up and the events
        // registered as part of Awake.
        this.Start();
        this.OnEnable();
    }

    private void InitVariables()
    {
        // Seven equip slots, indexed by item Component minus one (Component 1 to 7), each paired
        // with a red point. Only the first five slots have a persistent effect object.
        this.m_Equip = new BenYuanItemCtrl[7];
        this.m_RedPoints = new GameObject[7];
        this.m_Effects = new GameObject[5];
        // With these values the helper is always asked for 500 / 5 = 100 rows, however few items
        // the bag holds.
        this.BAG_COLUMNS = 5;
        this.BAG_CAPACITY = 500;
        this.m_BagList = new List<List<SMDBenYuanItemUnit>>();
        this.m_EquipList = new List<SMDBenYuanItemUnit>();
        this.m_SelectType = BenYuanMainUI.ESelectType.Invalid;
        // One filter value per dropdown: [0] step, [1] type, [2] part. A value of -1 means that
        // dropdown has not been chosen, and the filter ignores it.
        this.m_SelectIndex = new List<int>
        {
            -1,
            -1,
            -1
        };
        // -1 means no equip slot has been clicked, so CompareTo does not move any component to the
        // front.
        this.m_CurSelectComponent = -1;
        // These three name arrays run in parallel and are indexed by Component minus one.
        // EquipEffect prefixes "UIEffect/" to form the effect paths.
        this.m_EffectName1 = new string[]
        {
            "BG_UI_benyuan_05_chuxian",
            "BG_UI_benyuan_06_chuxian",
            "BG_UI_benyuan_07_chuxian",
            "BG_UI_benyuan_08_chuxian",
            "BG_UI_benyuan_09_chuxian"
        };
        this.m_EffectName2 = new string[]
        {
            "BG_UI_benyuan_05_chuxian_xian1",
            "BG_UI_benyuan_06_chuxian_xian1",
            "BG_UI_benyuan_07_chuxian_xian1",
            "BG_UI_benyuan_08_chuxian_xian1",
            "BG_UI_benyuan_09_chuxian_xian1"
        };
        this.m_EffectName3 = new string[]
        {
            "BG_UI_benyuan_05_chuxian_xian2",
            "BG_UI_benyuan_06_chuxian_xian2",
            "BG_UI_benyuan_07_chuxian_xian2",
            "BG_UI_benyuan_08_chuxian_xian2",
            "BG_UI_benyuan_09_chuxian_xian2"
        };
    }

    /// <summary>
    /// Binds scene objects by fixed position in the AttributeList. In lstGameObj, 0 to 8 are the
    /// scroll view, wrap content, effect parent, three panels and three dropdown buttons; 9 to 15
    /// are the equip slots, 16 to 22 the red points and 23 to 27 the effects. In lstUIButton, 3 to
    /// 23 are the step options, 24 to 26 the type options, 27 to 34 the part options, 35 to 41 the
    /// equip slot buttons, and 42 to 48 the masks, help, close, get and sell buttons.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attributeList = base.transform.GetComponent<AttributeList>();
        List<GameObject> lstGameObj = attributeList.m_lstGameObj;
        List<UIButton> lstUIButton = attributeList.m_lstUIButton;
        this.m_ScrollView = lstGameObj[0].GetComponent<UIScrollView>();
        this.m_WrapContent = lstGameObj[1].GetComponent<UICustomWrapContent>();
        this.m_EffectParents = lstGameObj[2];
        this.m_StepPanel = lstGameObj[3];
        this.m_TypePanel = lstGameObj[4];
        this.m_PartPanel = lstGameObj[5];
        this.m_StepButton = lstGameObj[6];
        this.m_TypeButton = lstGameObj[7];
        this.m_PartButton = lstGameObj[8];
        // Adds a BenYuanItemCtrl to each slot object if it has none yet. Slot i later shows the
        // equipped item whose Component is i + 1.
        for (int i = 0; i < this.m_Equip.Length; i++)
        {
            this.m_Equip[i] = base.CheckAndAddComp<BenYuanItemCtrl>(lstGameObj[9 + i], true, null);
        }
        // Red point offsets follow the equip slots: 9 + 7 = 16, so red point j is lstGameObj[16 +
        // j].
        for (int j = 0; j < this.m_RedPoints.Length; j++)
        {
            this.m_RedPoints[j] = lstGameObj[9 + this.m_Equip.Length + j];
        }
        // Effect k is lstGameObj[23 + k], after the 7 equip slots and 7 red points.
        for (int k = 0; k < this.m_Effects.Length; k++)
        {
            this.m_Effects[k] = lstGameObj[9 + this.m_Equip.Length + this.m_RedPoints.Length + k];
        }
        // All three dropdown buttons share one handler, which tells them apart by comparing the
        // clicked object with these fields.
        UIEventListener.Get(this.m_StepButton).onClick = new UIEventListener.VoidDelegate(this.OnSelectBtnClick);
        UIEventListener.Get(this.m_TypeButton).onClick = new UIEventListener.VoidDelegate(this.OnSelectBtnClick);
        UIEventListener.Get(this.m_PartButton).onClick = new UIEventListener.VoidDelegate(this.OnSelectBtnClick);
        // Each of the 21 step options has a UILabel whose text is parsed as the step number in
        // OnStepBtnClick.
        for (int l = 0; l < 21; l++)
        {
            UIEventListener.Get(lstUIButton[3 + l].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnStepBtnClick);
        }
        UIEventListener.Get(lstUIButton[24].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnTypeBtnClick);
        UIEventListener.Get(lstUIButton[25].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnTypeBtnClick);
        UIEventListener.Get(lstUIButton[26].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnTypeBtnClick);
        for (int m = 0; m < 8; m++)
        {
            UIEventListener.Get(lstUIButton[27 + m].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnPartBtnClick);
        }
        // Each equip slot button's GameObject name is parsed as a component number in
        // OnEquipPartBtnClick.
        for (int n = 0; n < 7; n++)
        {
            UIEventListener.Get(lstUIButton[35 + n].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnEquipPartBtnClick);
        }
        // These buttons use the NGUI UIButton onClick list, so each Add appends one more callback
        // to that list.
        lstUIButton[42].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnStepMaskClick)));
        lstUIButton[43].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnTypeMaskClick)));
        lstUIButton[44].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnPartMaskClick)));
        lstUIButton[45].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnHelpBtnClick)));
        lstUIButton[46].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnCloseBtnClick)));
        lstUIButton[47].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnGetBenYuanBtnClick)));
        lstUIButton[48].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnSellBtnClick)));
    }

    private void Start()
    {
        this.InitEffect();
    }

    /// <summary>
    /// The handlers wrap methods of this instance. In C#, delegates built over the same target and
    /// method compare equal, so OnDisable can use fresh delegates of the same form.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_BenYuanRefreshEquipAndBag, new Action(this.RefreshEquipAndBag));
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_BenYuanEquipEffect, new Action<long>(this.EquipEffect));
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_BenYuanUnEquipEffect, new Action<long>(this.UnEquipEffect));
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BenYuanRefreshEquipAndBag, new Action(this.RefreshEquipAndBag));
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_BenYuanEquipEffect, new Action<long>(this.EquipEffect));
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_BenYuanUnEquipEffect, new Action<long>(this.UnEquipEffect));
    }

    /// <summary>
    /// Unregisters the event handlers when the object is destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        this.OnDisable();
    }

    /// <summary>
    /// Also the handler for the refresh event. RefreshEquip must run before RefreshRedPoints,
    /// because the red point rules read each slot's active state and the Item it was given.
    /// </summary>
    public void RefreshEquipAndBag()
    {
        this.RefreshBagBySelectType();
        this.RefreshEquip();
        this.RefreshRedPoints();
    }

    /// <summary>
    /// Resets the scroll first, so the view starts at the top of the rebuilt list. Rows past
    /// m_BagList.Count within the 100 requested are drawn empty by OnRenderWrapContent.
    /// </summary>
    private void RefreshBagBySelectType()
    {
        this.m_WrapContentHelper.ResetScroll();
        this.m_BagList.Clear();
        this.GetBagListBySelect();
        this.m_WrapContentHelper.Refresh(this.BAG_CAPACITY / this.BAG_COLUMNS);
    }

    /// <summary>
    /// Same steps as RefreshBagBySelectType, but the bag is sorted with this class's CompareTo.
    /// That comparer can move the component of the last clicked equip slot to the front.
    /// </summary>
    private void RefreshBagBySelectType1()
    {
        this.m_WrapContentHelper.ResetScroll();
        this.m_BagList.Clear();
        this.GetBagListBySelect1();
        this.m_WrapContentHelper.Refresh(this.BAG_CAPACITY / this.BAG_COLUMNS);
    }

    /// <summary>
    /// Hides every slot, then shows one slot for each equipped item that has a Component. A missing
    /// table row or a Component outside 1 to 7 returns from the whole method, so items after it in
    /// m_EquipList are left hidden.
    /// </summary>
    private void RefreshEquip()
    {
        this.GetEquitList();
        for (int i = 0; i < this.m_Equip.Length; i++)
        {
            this.m_Equip[i].gameObject.SetActive(false);
        }
        for (int j = 0; j < this.m_EquipList.Count; j++)
        {
            SMDBenYuanItemUnit smdbenYuanItemUnit = this.m_EquipList[j];
            if (smdbenYuanItemUnit != null)
            {
                Tab_BenYuanItemBase dataById = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(smdbenYuanItemUnit.Id);
                if (dataById == null)
                {
                    return;
                }
                if (dataById.Component < 1 || dataById.Component >= 8)
                {
                    return;
                }
                BenYuanItemCtrl benYuanItemCtrl = null;
                // Maps Component n to m_Equip[n - 1]. For example, Component 3 fills slot 2. The
                // range check above keeps n within 1 to 7.
                switch (dataById.Component)
                {
                    case 1:
                        benYuanItemCtrl = this.m_Equip[0];
                        break;
                    case 2:
                        benYuanItemCtrl = this.m_Equip[1];
                        break;
                    case 3:
                        benYuanItemCtrl = this.m_Equip[2];
                        break;
                    case 4:
                        benYuanItemCtrl = this.m_Equip[3];
                        break;
                    case 5:
                        benYuanItemCtrl = this.m_Equip[4];
                        break;
                    case 6:
                        benYuanItemCtrl = this.m_Equip[5];
                        break;
                    case 7:
                        benYuanItemCtrl = this.m_Equip[6];
                        break;
                }
                if (benYuanItemCtrl != null)
                {
                    // The slot object is renamed to the item Id on every refresh.
                    benYuanItemCtrl.gameObject.name = smdbenYuanItemUnit.Id.ToString();
                    benYuanItemCtrl.gameObject.SetActive(true);
                    benYuanItemCtrl.IsShowBtn(true);
                    benYuanItemCtrl.ChangeItem(smdbenYuanItemUnit);
                }
            }
        }
    }

    /// <summary>
    /// Clears every red point, then sets each one. An empty slot lights up when the bag holds an
    /// item of that component, passed as j + 1; for example, empty slot 0 with a Component 1 item
    /// in the bag. A filled slot lights up when IsItemMaxLevel returns true for its item.
    /// </summary>
    private void RefreshRedPoints()
    {
        for (int i = 0; i < this.m_RedPoints.Length; i++)
        {
            this.m_RedPoints[i].gameObject.SetActive(false);
        }
        for (int j = 0; j < this.m_Equip.Length; j++)
        {
            if (!this.m_Equip[j].gameObject.activeSelf)
            {
                if (this.BenYuanData.FindItemByComponetInBag((EBenYuanComponent)(j + 1)))
                {
                    this.m_RedPoints[j].SetActive(true);
                }
            }
            else
            {
                SMDBenYuanItemUnit item = this.m_Equip[j].Item;
                if (this.BenYuanData.IsItemMaxLevel(item))
                {
                    this.m_RedPoints[j].SetActive(true);
                }
                else
                {
                    this.m_RedPoints[j].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Effect i is shown exactly when equip slot i is active. Only slots 0 to 4 have effects.
    /// </summary>
    private void InitEffect()
    {
        for (int i = 0; i < this.m_Effects.Length; i++)
        {
            if (this.m_Equip[i].gameObject.activeSelf)
            {
                this.m_Effects[i].SetActive(true);
            }
            else
            {
                this.m_Effects[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Looks the item up in the equip list by guid, because the event fires after equipping. Only
    /// Components 1 to 5 play effects. For example, Component 2 uses index 1 of each name array,
    /// spawns three one-shot effects under m_EffectParents, and turns on m_Effects[1] after the
    /// delay in EffectAppear.
    /// </summary>
    private void EquipEffect(long lGuid)
    {
        SMDBenYuanItemUnit benYuanItemInEquipByGuid = this.BenYuanData.GetBenYuanItemInEquipByGuid(lGuid);
        if (benYuanItemInEquipByGuid == null)
        {
            return;
        }
        Tab_BenYuanItemBase dataById = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(benYuanItemInEquipByGuid.Id);
        if (dataById == null)
        {
            return;
        }
        if (dataById.Component < 1 || dataById.Component > 5)
        {
            return;
        }
        string path = "UIEffect/" + this.m_EffectName1[dataById.Component - 1];
        EffectManager.Instance.CreateEffect(path, this.m_EffectParents, 0, path, 500, null, false);
        string path2 = "UIEffect/" + this.m_EffectName2[dataById.Component - 1];
        EffectManager.Instance.CreateEffect(path2, this.m_EffectParents, 0, path2, 500, null, false);
        string path3 = "UIEffect/" + this.m_EffectName3[dataById.Component - 1];
        EffectManager.Instance.CreateEffect(path3, this.m_EffectParents, 0, path3, 500, null, false);
        base.AddAndProcessCoroutine(this.EffectAppear(this.m_Effects[dataById.Component - 1]));
    }

    /// <summary>
    /// Looks the item up in the bag by guid, because the event fires after it returns there. The
    /// matching persistent effect is then hidden, and only Components 1 to 5 have one.
    /// </summary>
    private void UnEquipEffect(long lGuid)
    {
        SMDBenYuanItemUnit benYuanItemInBagByGuid = this.BenYuanData.GetBenYuanItemInBagByGuid(lGuid);
        if (benYuanItemInBagByGuid == null)
        {
            return;
        }
        Tab_BenYuanItemBase dataById = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(benYuanItemInBagByGuid.Id);
        if (dataById == null)
        {
            return;
        }
        if (dataById.Component < 1 || dataById.Component > 5)
        {
            return;
        }
        this.m_Effects[dataById.Component - 1].SetActive(false);
    }

    /// <summary>
    /// Delays showing the persistent effect by half a second after the one-shot effects are
    /// spawned.
    /// </summary>
    private IEnumerator EffectAppear(GameObject effect)
    {
        yield return new WaitForSeconds(0.5f);
        effect.SetActive(true);
        yield break;
    }

    /// <summary>
    /// Copies the bag before sorting, so the sort reorders the copy and not BenYuanData.BagList.
    /// The copy is sorted with BenYuanData.CompareTo. The branches below cover each combination of
    /// set and unset filters. With no filter set, every item with a table row is kept. Once any
    /// filter is set, items with Component 0 are dropped.
    /// </summary>
    private void GetBagListBySelect()
    {
        List<SMDBenYuanItemUnit> sortedItems = new List<SMDBenYuanItemUnit>();
        sortedItems.AddRange(this.BenYuanData.BagList);
        sortedItems.Sort(new Comparison<SMDBenYuanItemUnit>(this.BenYuanData.CompareTo));
        List<SMDBenYuanItemUnit> filteredItems = new List<SMDBenYuanItemUnit>();
        for (int i = 0; i < sortedItems.Count; i++)
        {
            SMDBenYuanItemUnit smdbenYuanItemUnit = sortedItems[i];
            Tab_BenYuanItemBase dataById = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(smdbenYuanItemUnit.Id);
            if (dataById != null)
            {
                if (this.m_SelectIndex[0] == -1 && this.m_SelectIndex[1] == -1 && this.m_SelectIndex[2] == -1)
                {
                    filteredItems.Add(sortedItems[i]);
                }
                else if (this.m_SelectIndex[1] == -1 && this.m_SelectIndex[2] == -1)
                {
                    // Step only. Keeps items whose Step lies from 1 up to the selected step, so
                    // choosing 3 keeps Steps 1, 2 and 3.
                    if (dataById.Component != 0)
                    {
                        if (dataById.Step > 0 && dataById.Step <= this.m_SelectIndex[0])
                        {
                            filteredItems.Add(sortedItems[i]);
                        }
                    }
                }
                else if (this.m_SelectIndex[0] == -1 && this.m_SelectIndex[2] == -1)
                {
                    // Type only. Type 1 keeps Quality exactly 2 and type 2 keeps Quality above 2.
                    // Any other type value keeps nothing.
                    if (dataById.Component != 0)
                    {
                        if (this.m_SelectIndex[1] == 1)
                        {
                            if (dataById.Quality == 2)
                            {
                                filteredItems.Add(sortedItems[i]);
                            }
                        }
                        else if (this.m_SelectIndex[1] == 2)
                        {
                            if (dataById.Quality > 2)
                            {
                                filteredItems.Add(sortedItems[i]);
                            }
                        }
                    }
                }
                else if (this.m_SelectIndex[0] == -1 && this.m_SelectIndex[1] == -1)
                {
                    // Part only. Keeps items whose Component equals the selected part, which must
                    // be positive.
                    if (dataById.Component != 0)
                    {
                        if (this.m_SelectIndex[2] > 0)
                        {
                            if (dataById.Component == this.m_SelectIndex[2])
                            {
                                filteredItems.Add(sortedItems[i]);
                            }
                        }
                    }
                }
                else if (this.m_SelectIndex[2] == -1)
                {
                    // Step and type. Both the step range and the quality rule must hold.
                    if (dataById.Component != 0)
                    {
                        if (this.m_SelectIndex[1] == 1)
                        {
                            if (dataById.Step > 0 && dataById.Step <= this.m_SelectIndex[0] && dataById.Quality == 2)
                            {
                                filteredItems.Add(sortedItems[i]);
                            }
                        }
                        else if (this.m_SelectIndex[1] == 2)
                        {
                            if (dataById.Step > 0 && dataById.Step <= this.m_SelectIndex[0] && dataById.Quality > 2)
                            {
                                filteredItems.Add(sortedItems[i]);
                            }
                        }
                    }
                }
                else if (this.m_SelectIndex[1] == -1)
                {
                    // Step and part. For example, {3, -1, 4} keeps items with Step 1 to 3 and
                    // Component 4.
                    if (dataById.Component != 0)
                    {
                        if (this.m_SelectIndex[2] > 0)
                        {
                            if (dataById.Step > 0 && dataById.Step <= this.m_SelectIndex[0] && dataById.Component == this.m_SelectIndex[2])
                            {
                                filteredItems.Add(sortedItems[i]);
                            }
                        }
                    }
                }
                else if (this.m_SelectIndex[0] == -1)
                {
                    // Type and part. The quality rule for the type must hold and Component must
                    // equal the selected part.
                    if (dataById.Component != 0)
                    {
                        if (this.m_SelectIndex[1] == 1)
                        {
                            if (this.m_SelectIndex[2] > 0 && dataById.Component == this.m_SelectIndex[2] && dataById.Quality == 2)
                            {
                                filteredItems.Add(sortedItems[i]);
                            }
                        }
                        else if (this.m_SelectIndex[1] == 2)
                        {
                            if (this.m_SelectIndex[2] > 0 && dataById.Component == this.m_SelectIndex[2] && dataById.Quality > 2)
                            {
                                filteredItems.Add(sortedItems[i]);
                            }
                        }
                    }
                }
                else if (dataById.Component != 0)
                {
                    // All three filters set. The step range, the quality rule for the type and the
                    // part match must all hold.
                    if (this.m_SelectIndex[1] == 1)
                    {
                        if (dataById.Step > 0 && dataById.Step <= this.m_SelectIndex[0] && dataById.Quality == 2 && this.m_SelectIndex[2] > 0 && dataById.Component == this.m_SelectIndex[2])
                        {
                            filteredItems.Add(sortedItems[i]);
                        }
                    }
                    else if (this.m_SelectIndex[1] == 2)
                    {
                        if (dataById.Step > 0 && dataById.Step <= this.m_SelectIndex[0] && dataById.Quality > 2 && this.m_SelectIndex[2] > 0 && dataById.Component == this.m_SelectIndex[2])
                        {
                            filteredItems.Add(sortedItems[i]);
                        }
                    }
                }
            }
        }
        // Splits the filtered list into rows of BAG_COLUMNS. For example, 12 items give two full
        // rows and a rest of 2, so the rows hold 5, 5 and 2 items. An empty result adds no rows.
        int fullRowCount = filteredItems.Count / this.BAG_COLUMNS;
        int restCount = filteredItems.Count % this.BAG_COLUMNS;
        for (int j = 0; j < fullRowCount; j++)
        {
            List<SMDBenYuanItemUnit> rowItems = new List<SMDBenYuanItemUnit>();
            for (int k = 0; k < this.BAG_COLUMNS; k++)
            {
                rowItems.Add(filteredItems[j * this.BAG_COLUMNS + k]);
            }
            this.m_BagList.Add(rowItems);
        }
        if (restCount > 0)
        {
            List<SMDBenYuanItemUnit> restItems = new List<SMDBenYuanItemUnit>();
            for (int l = 0; l < restCount; l++)
            {
                restItems.Add(filteredItems[fullRowCount * this.BAG_COLUMNS + l]);
            }
            this.m_BagList.Add(restItems);
        }
    }

    /// <summary>
    /// Same filter and row split as GetBagListBySelect. The only difference is the comparer: this
    /// class's CompareTo, which reads m_CurSelectComponent.
    /// </summary>
    private void GetBagListBySelect1()
    {
        List<SMDBenYuanItemUnit> sortedItems = new List<SMDBenYuanItemUnit>();
        sortedItems.AddRange(this.BenYuanData.BagList);
        sortedItems.Sort(new Comparison<SMDBenYuanItemUnit>(this.CompareTo));
        List<SMDBenYuanItemUnit> filteredItems = new List<SMDBenYuanItemUnit>();
        for (int i = 0; i < sortedItems.Count; i++)
        {
            SMDBenYuanItemUnit smdbenYuanItemUnit = sortedItems[i];
            Tab_BenYuanItemBase dataById = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(smdbenYuanItemUnit.Id);
            if (dataById != null)
            {
                if (this.m_SelectIndex[0] == -1 && this.m_SelectIndex[1] == -1 && this.m_SelectIndex[2] == -1)
                {
                    filteredItems.Add(sortedItems[i]);
                }
                else if (this.m_SelectIndex[1] == -1 && this.m_SelectIndex[2] == -1)
                {
                    if (dataById.Component != 0)
                    {
                        if (dataById.Step > 0 && dataById.Step <= this.m_SelectIndex[0])
                        {
                            filteredItems.Add(sortedItems[i]);
                        }
                    }
                }
                else if (this.m_SelectIndex[0] == -1 && this.m_SelectIndex[2] == -1)
                {
                    if (dataById.Component != 0)
                    {
                        if (this.m_SelectIndex[1] == 1)
                        {
                            if (dataById.Quality == 2)
                            {
                                filteredItems.Add(sortedItems[i]);
                            }
                        }
                        else if (this.m_SelectIndex[1] == 2)
                        {
                            if (dataById.Quality > 2)
                            {
                                filteredItems.Add(sortedItems[i]);
                            }
                        }
                    }
                }
                else if (this.m_SelectIndex[0] == -1 && this.m_SelectIndex[1] == -1)
                {
                    if (dataById.Component != 0)
                    {
                        if (this.m_SelectIndex[2] > 0)
                        {
                            if (dataById.Component == this.m_SelectIndex[2])
                            {
                                filteredItems.Add(sortedItems[i]);
                            }
                        }
                    }
                }
                else if (this.m_SelectIndex[2] == -1)
                {
                    if (dataById.Component != 0)
                    {
                        if (this.m_SelectIndex[1] == 1)
                        {
                            if (dataById.Step > 0 && dataById.Step <= this.m_SelectIndex[0] && dataById.Quality == 2)
                            {
                                filteredItems.Add(sortedItems[i]);
                            }
                        }
                        else if (this.m_SelectIndex[1] == 2)
                        {
                            if (dataById.Step > 0 && dataById.Step <= this.m_SelectIndex[0] && dataById.Quality > 2)
                            {
                                filteredItems.Add(sortedItems[i]);
                            }
                        }
                    }
                }
                else if (this.m_SelectIndex[1] == -1)
                {
                    if (dataById.Component != 0)
                    {
                        if (this.m_SelectIndex[2] > 0)
                        {
                            if (dataById.Step > 0 && dataById.Step <= this.m_SelectIndex[0] && dataById.Component == this.m_SelectIndex[2])
                            {
                                filteredItems.Add(sortedItems[i]);
                            }
                        }
                    }
                }
                else if (this.m_SelectIndex[0] == -1)
                {
                    if (dataById.Component != 0)
                    {
                        if (this.m_SelectIndex[1] == 1)
                        {
                            if (this.m_SelectIndex[2] > 0 && dataById.Component == this.m_SelectIndex[2] && dataById.Quality == 2)
                            {
                                filteredItems.Add(sortedItems[i]);
                            }
                        }
                        else if (this.m_SelectIndex[1] == 2)
                        {
                            if (this.m_SelectIndex[2] > 0 && dataById.Component == this.m_SelectIndex[2] && dataById.Quality > 2)
                            {
                                filteredItems.Add(sortedItems[i]);
                            }
                        }
                    }
                }
                else if (dataById.Component != 0)
                {
                    if (this.m_SelectIndex[1] == 1)
                    {
                        if (dataById.Step > 0 && dataById.Step <= this.m_SelectIndex[0] && dataById.Quality == 2 && this.m_SelectIndex[2] > 0 && dataById.Component == this.m_SelectIndex[2])
                        {
                            filteredItems.Add(sortedItems[i]);
                        }
                    }
                    else if (this.m_SelectIndex[1] == 2)
                    {
                        if (dataById.Step > 0 && dataById.Step <= this.m_SelectIndex[0] && dataById.Quality > 2 && this.m_SelectIndex[2] > 0 && dataById.Component == this.m_SelectIndex[2])
                        {
                            filteredItems.Add(sortedItems[i]);
                        }
                    }
                }
            }
        }
        int fullRowCount = filteredItems.Count / this.BAG_COLUMNS;
        int restCount = filteredItems.Count % this.BAG_COLUMNS;
        for (int j = 0; j < fullRowCount; j++)
        {
            List<SMDBenYuanItemUnit> rowItems = new List<SMDBenYuanItemUnit>();
            for (int k = 0; k < this.BAG_COLUMNS; k++)
            {
                rowItems.Add(filteredItems[j * this.BAG_COLUMNS + k]);
            }
            this.m_BagList.Add(rowItems);
        }
        if (restCount > 0)
        {
            List<SMDBenYuanItemUnit> restItems = new List<SMDBenYuanItemUnit>();
            for (int l = 0; l < restCount; l++)
            {
                restItems.Add(filteredItems[fullRowCount * this.BAG_COLUMNS + l]);
            }
            this.m_BagList.Add(restItems);
        }
    }

    /// <summary>
    /// Copies the equip list, so RefreshEquip iterates a snapshot rather than the live list.
    /// </summary>
    private void GetEquitList()
    {
        this.m_EquipList.Clear();
        this.m_EquipList.AddRange(this.BenYuanData.EquipList);
    }

    /// <summary>
    /// Draws one grid row. nIndex is the row index from the helper, and vObj must have at least
    /// BAG_COLUMNS children. For a row in m_BagList, the first rowItems.Count cells get items and
    /// the rest are cleared with ChangeItem(null). Rows past the list have all their cells cleared.
    /// </summary>
    private void OnRenderWrapContent(GameObject vObj, int nIndex)
    {
        if (vObj == null)
        {
            return;
        }
        Transform transform = vObj.transform;
        if (nIndex < this.m_BagList.Count)
        {
            vObj.SetActive(true);
            List<SMDBenYuanItemUnit> rowItems = this.m_BagList[nIndex];
            if (rowItems != null)
            {
                for (int i = 0; i < this.BAG_COLUMNS; i++)
                {
                    // The child index equals the column. A short last row, such as one with 2
                    // items, leaves children 2 to 4 cleared.
                    GameObject cellObject = transform.GetChild(i).gameObject;
                    cellObject.SetActive(true);
                    if (i < rowItems.Count)
                    {
                        SMDBenYuanItemUnit smdbenYuanItemUnit = rowItems[i];
                        if (smdbenYuanItemUnit != null)
                        {
                            cellObject.name = smdbenYuanItemUnit.Id.ToString();
                            BenYuanItemCtrl benYuanItemCtrl = base.CheckAndAddComp<BenYuanItemCtrl>(cellObject, true, null);
                            benYuanItemCtrl.ChangeItem(smdbenYuanItemUnit);
                            benYuanItemCtrl.IsShowBtn(true);
                            // The combat marker follows CanShowCombatArrow for the item shown in
                            // the cell.
                            benYuanItemCtrl.m_Combat.SetActive(this.BenYuanData.CanShowCombatArrow(smdbenYuanItemUnit));
                        }
                    }
                    else
                    {
                        BenYuanItemCtrl emptyItemCtrl = base.CheckAndAddComp<BenYuanItemCtrl>(cellObject, true, null);
                        emptyItemCtrl.ChangeItem(null);
                        // Cleared cells also hide the combat marker, so a recycled row object does
                        // not keep a marker from its earlier item.
                        emptyItemCtrl.m_Combat.SetActive(false);
                    }
                }
                return;
            }
        }
        else
        {
            vObj.SetActive(true);
            for (int j = 0; j < this.BAG_COLUMNS; j++)
            {
                GameObject emptyCellObject = transform.GetChild(j).gameObject;
                emptyCellObject.SetActive(true);
                BenYuanItemCtrl emptyCellCtrl = base.CheckAndAddComp<BenYuanItemCtrl>(emptyCellObject, true, null);
                emptyCellCtrl.ChangeItem(null);
                emptyCellCtrl.m_Combat.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Closes all three panels and turns their arrows back to 0 degrees. Every option click ends
    /// with this call.
    /// </summary>
    private void CloseAllSelectPanel()
    {
        this.m_StepPanel.SetActive(false);
        this.m_StepButton.transform.Find("Arrow").localRotation = Quaternion.Euler(0f, 0f, 0f);
        this.m_TypePanel.SetActive(false);
        this.m_TypeButton.transform.Find("Arrow").localRotation = Quaternion.Euler(0f, 0f, 0f);
        this.m_PartPanel.SetActive(false);
        this.m_PartButton.transform.Find("Arrow").localRotation = Quaternion.Euler(0f, 0f, 0f);
    }

    /// <summary>
    /// Opens only the matching panel and rotates its arrow 180 degrees. The other panels are left
    /// as they are.
    /// </summary>
    public void OnSelectBtnClick(GameObject go)
    {
        if (go == this.m_StepButton)
        {
            this.m_StepPanel.SetActive(true);
            this.m_StepButton.transform.Find("Arrow").localRotation = Quaternion.Euler(0f, 0f, 180f);
            return;
        }
        if (go == this.m_TypeButton)
        {
            this.m_TypePanel.SetActive(true);
            this.m_TypeButton.transform.Find("Arrow").localRotation = Quaternion.Euler(0f, 0f, 180f);
            return;
        }
        if (go == this.m_PartButton)
        {
            this.m_PartPanel.SetActive(true);
            this.m_PartButton.transform.Find("Arrow").localRotation = Quaternion.Euler(0f, 0f, 180f);
        }
    }

    /// <summary>
    /// A second click on the same step option only closes the panels. If the label text is not a
    /// number, the filter stays unchanged, but the button is still recorded as the last one
    /// clicked. A valid step sets m_SelectIndex[0], rebuilds the bag and relabels the dropdown
    /// button.
    /// </summary>
    public void OnStepBtnClick(GameObject go)
    {
        if (this.m_LastStepBtn != go)
        {
            int step = -1;
            if (int.TryParse(go.GetComponent<UILabel>().text, out step))
            {
                this.m_SelectType = BenYuanMainUI.ESelectType.Step;
                this.m_SelectIndex[0] = step;
                this.RefreshBagBySelectType();
                this.m_StepButton.transform.Find("Label").GetComponent<UILabel>().text = BenYuanData.GetJieLvl3(step);
            }
            this.m_LastStepBtn = go;
        }
        this.CloseAllSelectPanel();
    }

    /// <summary>
    /// Same pattern as the step option, for m_SelectIndex[1]. The parsed value is expected to be 1
    /// or 2, matching the quality rules in the filter.
    /// </summary>
    public void OnTypeBtnClick(GameObject go)
    {
        if (this.m_LastTypeBtn != go)
        {
            int type = -1;
            if (int.TryParse(go.GetComponent<UILabel>().text, out type))
            {
                this.m_SelectType = BenYuanMainUI.ESelectType.Type;
                this.m_SelectIndex[1] = type;
                this.RefreshBagBySelectType();
                this.m_TypeButton.transform.Find("Label").GetComponent<UILabel>().text = BenYuanData.GetTypeName(type);
            }
            this.m_LastTypeBtn = go;
        }
        this.CloseAllSelectPanel();
    }

    /// <summary>
    /// Same pattern as the step option, for m_SelectIndex[2]. The filter only matches on it when
    /// the value is positive.
    /// </summary>
    public void OnPartBtnClick(GameObject go)
    {
        if (this.m_LastPartBtn != go)
        {
            int part = -1;
            if (int.TryParse(go.GetComponent<UILabel>().text, out part))
            {
                this.m_SelectType = BenYuanMainUI.ESelectType.Part;
                this.m_SelectIndex[2] = part;
                this.RefreshBagBySelectType();
                this.m_PartButton.transform.Find("Label").GetComponent<UILabel>().text = BenYuanData.GetComponentName1(part);
            }
            this.m_LastPartBtn = go;
        }
        this.CloseAllSelectPanel();
    }

    /// <summary>
    /// Takes the component number from the slot button's name and re-sorts the bag so that
    /// component comes first. The current filters still apply. A name that is not a number changes
    /// nothing.
    /// </summary>
    public void OnEquipPartBtnClick(GameObject go)
    {
        int currentComponent = -1;
        if (int.TryParse(go.name, out currentComponent))
        {
            this.m_CurSelectComponent = currentComponent;
            this.RefreshBagBySelectType1();
        }
    }

    /// <summary>
    /// The mask closes only its own panel. m_SelectIndex is left as it was, so the chosen filter
    /// stays in effect.
    /// </summary>
    public void OnStepMaskClick()
    {
        this.m_SelectType = BenYuanMainUI.ESelectType.None;
        this.m_StepPanel.SetActive(false);
        this.m_StepButton.transform.Find("Arrow").localRotation = Quaternion.Euler(0f, 0f, 0f);
    }

    public void OnTypeMaskClick()
    {
        this.m_SelectType = BenYuanMainUI.ESelectType.None;
        this.m_TypePanel.SetActive(false);
        this.m_TypeButton.transform.Find("Arrow").localRotation = Quaternion.Euler(0f, 0f, 0f);
    }

    public void OnPartMaskClick()
    {
        this.m_SelectType = BenYuanMainUI.ESelectType.None;
        this.m_PartPanel.SetActive(false);
        this.m_PartButton.transform.Find("Arrow").localRotation = Quaternion.Euler(0f, 0f, 0f);
    }

    /// <summary>
    /// Both texts come from client dictionary ids. Literal backslash-n sequences in the body are
    /// turned into real line breaks.
    /// </summary>
    public void OnHelpBtnClick()
    {
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(25107, new object[0]).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(25106, new object[0]), NGUIText.Alignment.Left, 0);
    }

    /// <summary>
    /// Hides the persistent effects before closing the UI.
    /// </summary>
    public void OnCloseBtnClick()
    {
        for (int i = 0; i < this.m_Effects.Length; i++)
        {
            this.m_Effects[i].SetActive(false);
        }
        UIManager.CloseUI(UIInfo.BenYuanMainUI, true, false, null, new object[0]);
    }

    public void OnGetBenYuanBtnClick()
    {
        UIManager.ShowUI(UIInfo.BenYuanShowUI, null, new object[0]);
    }

    /// <summary>
    /// Opens the sell UI only when GetSellItemList has at least one entry. Otherwise it shows a
    /// tip.
    /// </summary>
    public void OnSellBtnClick()
    {
        int count = this.BenYuanData.GetSellItemList().Count;
        if (count <= 0)
        {
            MessageTipManager.ShowTips(11658, new object[0]);
            return;
        }
        UIManager.ShowUI(UIInfo.BenYuanSellUI, null, new object[0]);
    }

    /// <summary>
    /// Items whose table row is missing sort after the others. Component 0 sorts after any nonzero
    /// component. Two different nonzero components are only ordered when m_CurSelectComponent &gt;
    /// 0: the selected one comes first, then ascending Component. For example, with 4 selected, 4
    /// comes before 2, and 2 comes before 6. With nothing selected they return 0.
    /// </summary>
    public int CompareTo(SMDBenYuanItemUnit unit1, SMDBenYuanItemUnit unit2)
    {
        Tab_BenYuanItemBase dataById = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit1.Id);
        if (dataById == null)
        {
            return 1;
        }
        Tab_BenYuanItemBase dataById2 = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit2.Id);
        if (dataById2 == null)
        {
            return -1;
        }
        if (dataById.Component != dataById2.Component)
        {
            if (dataById.Component != 0 && dataById2.Component != 0)
            {
                if (this.m_CurSelectComponent > 0)
                {
                    if (dataById.Component == this.m_CurSelectComponent)
                    {
                        return -1;
                    }
                    if (dataById2.Component == this.m_CurSelectComponent)
                    {
                        return 1;
                    }
                    if (dataById.Component >= dataById2.Component)
                    {
                        return 1;
                    }
                    return -1;
                }
            }
            else
            {
                if (dataById.Component == 0)
                {
                    return 1;
                }
                return -1;
            }
        }
        else
        {
            // Both Component 0: higher Quality first, and any other case returns 1.
            if (dataById.Component == 0 && dataById2.Component == 0)
            {
                if (dataById.Quality > dataById2.Quality)
                {
                    return -1;
                }
                return 1;
            }
            else
            {
                // Same nonzero component: higher Quality first, then higher Step, then higher
                // StarCount, and 0 when all three tie.
                if (dataById.Quality != dataById2.Quality)
                {
                    if (dataById.Quality > dataById2.Quality)
                    {
                        return -1;
                    }
                    return 1;
                }
                else
                {
                    if (dataById.Step != dataById2.Step)
                    {
                        if (dataById.Step > dataById2.Step)
                        {
                            return -1;
                        }
                        return 1;
                    }
                    else
                    {
                        if (unit1.StarCount != unit2.StarCount)
                        {
                            if (unit1.StarCount > unit2.StarCount)
                            {
                                return -1;
                            }
                            return 1;
                        }
                        return 0;
                    }
                }
            }
        }
        return 0;
    }

    private UIScrollView m_ScrollView;

    private UICustomWrapContent m_WrapContent;

    private GameObject m_EffectParents;

    private GameObject m_StepPanel;

    private GameObject m_TypePanel;

    private GameObject m_PartPanel;

    private GameObject m_StepButton;

    private GameObject m_TypeButton;

    private GameObject m_PartButton;

    /// <summary>
    /// These initializers are replaced by the new arrays made in InitVariables.
    /// </summary>
    private BenYuanItemCtrl[] m_Equip = new BenYuanItemCtrl[7];

    private GameObject[] m_RedPoints = new GameObject[7];

    private GameObject[] m_Effects = new GameObject[5];

    /// <summary>
    /// Set in InitVariables rather than here, before anything that divides by it or indexes with
    /// it.
    /// </summary>
    private int BAG_COLUMNS;

    private int BAG_CAPACITY;

    private UIWrapContentHelper m_WrapContentHelper;

    /// <summary>
    /// The filtered bag split into rows of at most BAG_COLUMNS items. OnRenderWrapContent indexes
    /// it by row.
    /// </summary>
    private List<List<SMDBenYuanItemUnit>> m_BagList;

    private List<SMDBenYuanItemUnit> m_EquipList;

    private BenYuanMainUI.ESelectType m_SelectType;

    /// <summary>
    /// Filled by the option click handlers and read by both filter methods. It always holds exactly
    /// three entries.
    /// </summary>
    private List<int> m_SelectIndex;

    /// <summary>
    /// These hold the last option clicked in each dropdown, so a repeated click does not rebuild
    /// the bag.
    /// </summary>
    private GameObject m_LastStepBtn;

    private GameObject m_LastTypeBtn;

    private GameObject m_LastPartBtn;

    private GameObject m_LastEquipPartBtn;

    /// <summary>
    /// Set from an equip slot button's name and read by CompareTo to bring that component to the
    /// front.
    /// </summary>
    private int m_CurSelectComponent;

    private string[] m_EffectName1;

    private string[] m_EffectName2;

    private string[] m_EffectName3;

    private enum ESelectType
    {
        Invalid,
        Step,
        Type,
        Part,
        None
    }
}
