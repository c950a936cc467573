/*
 * Runs a panel with a left list of expandable entries, one per Tab_WarPetCompound row with id 1 to
 * 6, and three right-hand slots (WarPetEquipInfo) that hold items for a compound request. Picking
 * an entry sets m_quality and resets the slots, and its two sub-tabs set m_IsSkillTab, which
 * decides the item class PutInBtnOnClick pulls from the backpack. RongLianOnClick checks the
 * slots, sends CG_WarPetCompoundAsk and stamps m_PlayTime; Update then calls PlayEffect 1.6
 * seconds later to show tips for RongLianItemID. The WarPetIsOpenPiLiangRongLian preference
 * switches every reset between one slot with a count (slots 2 and 3 locked) and three single-item
 * slots.
 */
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;

public class CombatPetCompoundLogic : ComponentBase
{
    private UIGrid m_WarPetGrid;
    private Transform m_WarPetGridTr;

    private GameObject m_WarPetUnit;
    private GameObject m_BatchChoose;
    private UILabel m_DecsLabel;

    /// <summary>
    /// The three right-hand slots; each is wired to EquipItemInfoOnClick and gets its add icon from
    /// the matching child of m_AddIcons.
    /// </summary>
    public WarPetEquipInfo m_RightItemCtrl_1;
    public WarPetEquipInfo m_RightItemCtrl_2;
    public WarPetEquipInfo m_RightItemCtrl_3;

    private GameObject m_EffectParent;
    private GameObject m_BG;
    private UISprite m_mark;

    /// <summary>
    /// Id of the selected list entry, parsed from its GameObject name; -1 until OnClickUnit has
    /// parsed one, and sent as the request Type.
    /// </summary>
    private int m_quality = -1;
    /// <summary>
    /// The list entry last chosen by OnClickUnit; OnSkillSubTabClick and OnTianFuSubTabClick read
    /// its name, so it must be set before either runs.
    /// </summary>
    private GameObject m_SelectUnit = null;
    private GameObject m_AddIcons = null;

    /// <summary>
    /// True after the first sub-tab is chosen, false after the second; picks item class 26 or 27 in
    /// PutInBtnOnClick and ZiType 1 or 2 in the request.
    /// </summary>
    private bool m_IsSkillTab;

    /// <summary>
    /// -1 when no compound result is pending, otherwise the Time.time at which RongLianOnClick sent
    /// its request.
    /// </summary>
    private float m_PlayTime = -1f;

    public override void Awake()
    {
        // InitInspector must run first: InitLeftTable clones m_WarPetUnit into the grid, and
        // InitUnitList selects the grid's first child, so both need the references it fills in.
        InitInspector();
        InitLeftTable();
        InitUnitList();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
        CEventManager.Instance.RegisterEvent(EEventType.Event_WarPetCompoundSuccess, ShowSuccess);
    }

    public override void Update()
    {
        // Idle while no request is pending, which keeps the per-frame cost to one comparison.
        if (m_PlayTime <= 0) return;

        // Fires on the first frame at least 1.6 s after sending; e.g. sent at 10.0 s, PlayEffect
        // runs once Time.time reaches 11.6, then the reset to -1 stops repeats.
        if (m_PlayTime + 1.6f <= Time.time)
        {
            PlayEffect();
            m_PlayTime = -1;
        }
    }

    public override void OnEnable()
    {
        // Returns the list to its first entry each time the panel is shown, instead of keeping the
        // last selection.
        ResetUnitList();
        UIManager.AddCacheUIInfoToUI(EBackPackType.WarPetCompund, (int)EBackPackScreenFilterTab.WarPet);
        CEventManager.Instance.RegisterEvent(EEventType.Event_WarPetCompoundSuccess, ShowSuccess);
    }

    public override void OnDisable()
    {
        // If the panel closes before Update's delay has passed, the pending result tips are shown
        // at once so they are not held until the next reopen.
        if (m_PlayTime != -1)
        {
            PlayEffect();
            m_PlayTime = -1;
            // Removes the effect group that ShowSuccess creates, so no effect stays behind after
            // the panel is hidden.
            EffectManager.Instance.RemoveByGroupName("BG_UI_HunJiangRongLian_01");
        }
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_WarPetCompoundSuccess, ShowSuccess);
    }

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> lstGo = attrList.m_lstGameObj;
        List<UILabel> lstLabel = attrList.m_lstLabel;
        List<UIButton> lstBtn = attrList.m_lstUIButton;
        List<UISprite> lstSprite = attrList.m_lstSprite;

        // The inspector lists are read by fixed index, so their order in the AttributeList must
        // match these positions or the wrong objects get bound.
        m_WarPetGrid = lstGo[0].GetComponent<UIGrid>();
        m_WarPetGridTr = m_WarPetGrid.transform;
        m_WarPetUnit = lstGo[1];

        m_RightItemCtrl_1 = CheckAndAddComp<WarPetEquipInfo>(lstGo[2].gameObject);
        UIEventListener.Get(m_RightItemCtrl_1.gameObject).onClick = EquipItemInfoOnClick;
        m_RightItemCtrl_2 = CheckAndAddComp<WarPetEquipInfo>(lstGo[3].gameObject);
        UIEventListener.Get(m_RightItemCtrl_2.gameObject).onClick = EquipItemInfoOnClick;
        m_RightItemCtrl_3 = CheckAndAddComp<WarPetEquipInfo>(lstGo[4].gameObject);
        UIEventListener.Get(m_RightItemCtrl_3.gameObject).onClick = EquipItemInfoOnClick;

        m_EffectParent = lstGo[6];
        m_BatchChoose = lstGo[9];
        // Restores the visibility of m_BatchChoose from the stored preference, so it matches the
        // slot layout ResetUnitList and InitUnitList set.
        if (PlayerPreferenceData.WarPetIsOpenPiLiangRongLian)
            m_BatchChoose.SetActive(true);
        else
            m_BatchChoose.SetActive(false);
        m_AddIcons = lstGo[10];

        m_DecsLabel = lstLabel[0];

        lstLabel[2].text =
            StrDictionary.GetClientDictionaryString(30008130);
        lstLabel[3].text =
            StrDictionary.GetClientDictionaryString(30008131);
        m_mark = lstSprite[0];

        lstBtn[0].onClick.Add(new EventDelegate(PutInBtnOnClick));
        lstBtn[1].onClick.Add(new EventDelegate(RongLianOnClick));
        lstBtn[2].onClick.Add(new EventDelegate(PiLiangRongLianOnClick));

        // Add icons are matched by child index: child 0 to slot 1, child 1 to slot 2, child 2 to
        // slot 3.
        var trans = m_AddIcons.transform;
        m_RightItemCtrl_1.AddIcon = trans.GetChild(0).gameObject;
        m_RightItemCtrl_2.AddIcon = trans.GetChild(1).gameObject;
        m_RightItemCtrl_3.AddIcon = trans.GetChild(2).gameObject;
    }

    private void ResetUnitList()
    {
        m_RightItemCtrl_1.SetSate(WarPetEquipInfo.EState.Empty);
        if (PlayerPreferenceData.WarPetIsOpenPiLiangRongLian)
        {
            m_RightItemCtrl_2.SetSate(WarPetEquipInfo.EState.Lock);
            m_RightItemCtrl_3.SetSate(WarPetEquipInfo.EState.Lock);
        }
        else
        {
            m_RightItemCtrl_2.SetSate(WarPetEquipInfo.EState.Empty);
            m_RightItemCtrl_3.SetSate(WarPetEquipInfo.EState.Empty);
        }

        if (m_WarPetGridTr.GetChild(0).gameObject != null)
        {
            // Clearing the selection when it is already the first entry makes OnClickUnit take its
            // new-selection branch, so the entry reopens expanded on the first sub-tab instead of
            // collapsing.
            if (m_SelectUnit == m_WarPetGridTr.GetChild(0).gameObject) m_SelectUnit = null;
            OnClickUnit(m_WarPetGridTr.GetChild(0).gameObject);
        }
    }

    public void InitUnitList()
    {
        // Selecting the first grid child sets m_quality, expands it and defaults to the first
        // sub-tab before the slot states below are applied.
        OnClickUnit(m_WarPetGridTr.GetChild(0).gameObject);
        m_RightItemCtrl_1.SetSate(WarPetEquipInfo.EState.Empty);
        if (PlayerPreferenceData.WarPetIsOpenPiLiangRongLian)
        {
            m_RightItemCtrl_2.SetSate(WarPetEquipInfo.EState.Lock);
            m_RightItemCtrl_3.SetSate(WarPetEquipInfo.EState.Lock);
        }
        else
        {
            m_RightItemCtrl_2.SetSate(WarPetEquipInfo.EState.Empty);
            m_RightItemCtrl_3.SetSate(WarPetEquipInfo.EState.Empty);
        }

        // The first entry's shift of the other entries is applied again at the end of the frame
        // through DelayStart.
        AddAndProcessCoroutine(DelayStart());
    }

    private IEnumerator DelayStart()
    {
        yield return new WaitForEndOfFrame();
        // ResetOtherItemPos moves entries relative to where they stand now, so each call expects
        // the grid to have been laid out fresh before it.
        ResetOtherItemPos(m_WarPetGridTr.GetChild(0).gameObject);
    }

    private void InitLeftTable()
    {
        GameObject go;
        Tab_WarPetCompound tab = null;
        //服务器配置id为1，第一个根据服务器id排序， 遍历6次，从第一个到第六个
        for (int i = 1; i < 7; i++)
        {
            // Rows missing from the table are skipped, so the grid holds only existing ids, in
            // ascending order.
            tab = DataInstance<Tab_WarPetCompound>.Instance.GetDataById(i);
            if (tab == null) continue;
            // The clone is parented straight into the grid; ResetComposeParent then names it after
            // its id, which later code parses back into the quality.
            go = Instantiate(m_WarPetUnit, m_WarPetGridTr);
            ResetComposeParent(go, i);
        }
    }

    private void PiLiangRongLianOnClick()
    {
        // Each toggle flips the stored preference and clears every placed item, because the two
        // modes fill the slots differently.
        if (PlayerPreferenceData.WarPetIsOpenPiLiangRongLian)
        {
            PlayerPreferenceData.WarPetIsOpenPiLiangRongLian = false;
            m_BatchChoose.SetActive(false);

            // With the preference off all three slots take one item each; with it on only slot 1
            // is open and slots 2 and 3 are locked.
            m_RightItemCtrl_1.SetSate(WarPetEquipInfo.EState.Empty);
            m_RightItemCtrl_2.SetSate(WarPetEquipInfo.EState.Empty);
            m_RightItemCtrl_3.SetSate(WarPetEquipInfo.EState.Empty);
        }
        else
        {
            PlayerPreferenceData.WarPetIsOpenPiLiangRongLian = true;
            m_BatchChoose.SetActive(true);
            m_RightItemCtrl_1.SetSate(WarPetEquipInfo.EState.Empty);
            m_RightItemCtrl_2.SetSate(WarPetEquipInfo.EState.Lock);
            m_RightItemCtrl_3.SetSate(WarPetEquipInfo.EState.Lock);
        }
    }

    private void EquipItemInfoOnClick(GameObject vGo)
    {
        if (vGo == null) return;
        WarPetEquipInfo info = CheckAndAddComp<WarPetEquipInfo>(vGo);
        if (info == null) return;
        // The sound plays before the lock check, so a locked slot still gives click feedback but
        // opens nothing.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (info.GetState() == WarPetEquipInfo.EState.Lock) return;
        // The item list tips get the current quality and sub-tab, so they can filter what the
        // player may place.
        TipsManager.Instance.ShowWarPetEquipListTips(this, info, m_quality, m_IsSkillTab);
    }

    private void ResetComposeParent(GameObject vGo, int quality)
    {
        // The row is looked up without a null check; InitLeftTable only calls this for ids whose
        // row exists.
        Tab_WarPetCompound tab = DataInstance<Tab_WarPetCompound>.Instance.GetDataById(quality);

        // The name carries the row id that OnClickUnit, ResetOtherItemPos and the sub-tab handlers
        // parse back with int.TryParse.
        vGo.name = quality.ToString();
        vGo.SetActive(true);
        vGo.transform.Find("ActivityBtn/ActivityTxt").GetComponent<UILabel>().text = tab.Name;
        vGo.transform.Find("InactiveBtn/InactiveTxt").GetComponent<UILabel>().text = tab.Name;

        vGo.transform.Find("SubRoot/SubTableItem1/SelectedBg/NameLabel").GetComponent<UILabel>().text =
            StrDictionary.GetClientDictionaryString(tab.SkillSubTabStrId);
        vGo.transform.Find("SubRoot/SubTableItem1/UnSelectedBg/NameLabel").GetComponent<UILabel>().text =
            StrDictionary.GetClientDictionaryString(tab.SkillSubTabStrId);
        vGo.transform.Find("SubRoot/SubTableItem2/SelectedBg/NameLabel").GetComponent<UILabel>().text =
            StrDictionary.GetClientDictionaryString(tab.TianFuSubTabStrId);
        vGo.transform.Find("SubRoot/SubTableItem2/UnSelectedBg/NameLabel").GetComponent<UILabel>().text =
            StrDictionary.GetClientDictionaryString(tab.TianFuSubTabStrId);

        // Clicks on the entry header go through OnClickUnitSound, while each sub-tab item gets its
        // own handler.
        UIEventListener.Get(vGo).onClick = OnClickUnitSound;
        UIEventListener.Get(vGo.transform.Find("SubRoot/SubTableItem1").gameObject).onClick = OnSkillSubTabClick;
        UIEventListener.Get(vGo.transform.Find("SubRoot/SubTableItem2").gameObject).onClick = OnTianFuSubTabClick;
    }

    private void OnSkillSubTabClick(GameObject go)
    {
        // Items already placed were chosen for the previous sub-tab's item class, so the slots go
        // back to their empty or locked layout.
        if (PlayerPreferenceData.WarPetIsOpenPiLiangRongLian)
        {
            m_RightItemCtrl_1.SetSate(WarPetEquipInfo.EState.Empty);
            m_RightItemCtrl_2.SetSate(WarPetEquipInfo.EState.Lock);
            m_RightItemCtrl_3.SetSate(WarPetEquipInfo.EState.Lock);
        }
        else
        {
            m_RightItemCtrl_1.SetSate(WarPetEquipInfo.EState.Empty);
            m_RightItemCtrl_2.SetSate(WarPetEquipInfo.EState.Empty);
            m_RightItemCtrl_3.SetSate(WarPetEquipInfo.EState.Empty);
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Marks this sub-tab selected and the other one unselected, so only one of the pair shows
        // as chosen.
        go.transform.Find("SelectedBg").gameObject.SetActive(true);
        go.transform.Find("UnSelectedBg").gameObject.SetActive(false);

        go.transform.parent.Find("SubTableItem2").Find("SelectedBg").gameObject.SetActive(false);
        go.transform.parent.Find("SubTableItem2").Find("UnSelectedBg").gameObject.SetActive(true);

        int quality = -1;
        // m_SelectUnit must already point at the selected entry; OnClickUnit assigns it before
        // calling this handler.
        int.TryParse(m_SelectUnit.name, out quality);

        if (quality < 0) return;
        Tab_WarPetCompound tabData = DataInstance<Tab_WarPetCompound>.Instance.GetDataById(quality);
        // The description label shows the skill tip text of the selected row.
        m_DecsLabel.text = StrDictionary.GetClientDictionaryString(tabData.SkillTabTipStrId);
        m_IsSkillTab = true;
    }

    private void OnTianFuSubTabClick(GameObject go)
    {
        if (PlayerPreferenceData.WarPetIsOpenPiLiangRongLian)
        {
            m_RightItemCtrl_1.SetSate(WarPetEquipInfo.EState.Empty);
            m_RightItemCtrl_2.SetSate(WarPetEquipInfo.EState.Lock);
            m_RightItemCtrl_3.SetSate(WarPetEquipInfo.EState.Lock);
        }
        else
        {
            m_RightItemCtrl_1.SetSate(WarPetEquipInfo.EState.Empty);
            m_RightItemCtrl_2.SetSate(WarPetEquipInfo.EState.Empty);
            m_RightItemCtrl_3.SetSate(WarPetEquipInfo.EState.Empty);
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Mirrors the skill sub-tab handler, but selects the second item and shows the row's
        // TianFu tip text.
        go.transform.Find("SelectedBg").gameObject.SetActive(true);
        go.transform.Find("UnSelectedBg").gameObject.SetActive(false);

        go.transform.parent.Find("SubTableItem1").Find("SelectedBg").gameObject.SetActive(false);
        go.transform.parent.Find("SubTableItem1").Find("UnSelectedBg").gameObject.SetActive(true);

        int quality = -1;
        int.TryParse(m_SelectUnit.name, out quality);

        if (quality < 0) return;
        Tab_WarPetCompound tabData = DataInstance<Tab_WarPetCompound>.Instance.GetDataById(quality);
        m_DecsLabel.text = StrDictionary.GetClientDictionaryString(tabData.TianFuTabTipStrId);
        // Clearing this flag makes PutInBtnOnClick look for item class 27 and RongLianOnClick send
        // ZiType 2.
        m_IsSkillTab = false;
    }

    private void OnClickUnit(GameObject vGo)
    {
        // Lays the grid out again first, so the shift done by ResetOtherItemPos starts from the
        // grid's own positions rather than stacking on an earlier shift.
        m_WarPetGrid.Reposition();

        GameObject subRoot = vGo.transform.Find("SubRoot").gameObject;
        GameObject arrow = vGo.transform.Find("Arrow").gameObject;

        // A different entry becomes the selection; clicking the current one again only toggles its
        // expansion further down.
        if (m_SelectUnit != vGo)
        {
            if (m_SelectUnit != null)
            {
                // The previous selection loses its highlighted button and its sub-tabs are hidden.
                SetRightBtnFalse(m_SelectUnit.transform);
                m_SelectUnit.transform.Find("SubRoot").gameObject.SetActive(false);
            }

            subRoot.SetActive(true);
            arrow.SetActive(true);
            // An arrow rotation of 180 degrees on z marks the entry as expanded; the toggle branch
            // reads it back to decide whether to collapse.
            arrow.transform.localEulerAngles = new Vector3(0, 0, 180);

            ResetOtherItemPos(vGo);

            m_SelectUnit = vGo;

            SetRightBtnTrue(m_SelectUnit.transform);
            // Every newly selected entry starts on its first sub-tab, which sets m_IsSkillTab true
            // and fills the description.
            OnSkillSubTabClick(subRoot.transform.GetChild(0).gameObject);
        }
        else
        {
            // The toggle branch returns early, so m_quality and the slots keep their values while
            // the same entry folds or unfolds.
            vGo.transform.Find("SubRoot").gameObject.SetActive(false);

            // z at or above 180 means the entry is open now, so it collapses and the arrow turns
            // back to 0.
            if (arrow.transform.localEulerAngles.z >= 180)
            {
                subRoot.SetActive(false);
                arrow.transform.localEulerAngles = new Vector3(0, 0, 0);
            }
            else
            {
                subRoot.SetActive(true);
                ResetOtherItemPos(vGo);
                arrow.transform.localEulerAngles = new Vector3(0, 0, 180);
            }
            return;
        }

        int quality = -1;
        int.TryParse(vGo.name, out quality);

        if (quality < 0) return;
        // The mark sprite name is built from the quality; e.g. quality 3 gives "mark_03".
        m_mark.spriteName = "mark_0" + quality;
        m_quality = quality;
        // Changing the entry empties the slots, because items placed before were filtered by the
        // old quality.
        m_RightItemCtrl_1.SetSate(WarPetEquipInfo.EState.Empty);
        if (PlayerPreferenceData.WarPetIsOpenPiLiangRongLian)
        {
            m_RightItemCtrl_2.SetSate(WarPetEquipInfo.EState.Lock);
            m_RightItemCtrl_3.SetSate(WarPetEquipInfo.EState.Lock);
        }
        else
        {
            m_RightItemCtrl_2.SetSate(WarPetEquipInfo.EState.Empty);
            m_RightItemCtrl_3.SetSate(WarPetEquipInfo.EState.Empty);
        }

    }

    private void ResetOtherItemPos(GameObject vGo)
    {
        int quality = -1;
        // The selected entry's id serves as its grid index plus one, which holds while rows 1 to 6
        // all exist.
        int.TryParse(vGo.name, out quality);

        for (int i = 0; i < m_WarPetGridTr.childCount; i++)
        {
            GameObject tempGo = m_WarPetGridTr.GetChild(i).gameObject;

            if (tempGo != vGo)
            {
                // Only the selected entry keeps its arrow visible.
                tempGo.transform.Find("Arrow").gameObject.SetActive(false);
                // Moves entries below the selected one down 140 units to make room for its
                // sub-tabs; e.g. quality 3: indices 0 and 1 fail 2 > 3 and 3 > 3 and stay put,
                // index 2 is the selection, index 3 and later pass and move.
                if (i + 2 > quality)
                {
                    tempGo.transform.localPosition = new Vector3(0,
                        tempGo.transform.localPosition.y - 140f, 0);
                }
            }
        }
    }

    private void OnClickUnitSound(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        OnClickUnit(go);
    }

    private void SetRightBtnFalse(Transform vTras)
    {
        vTras.Find("ActivityBtn").gameObject.SetActive(false);
        vTras.Find("InactiveBtn").gameObject.SetActive(true);
    }

    private void SetRightBtnTrue(Transform vTras)
    {
        vTras.Find("ActivityBtn").gameObject.SetActive(true);
        vTras.Find("InactiveBtn").gameObject.SetActive(false);
    }

    private void PutInBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        List<CItem> lstItem = new List<CItem>();
        List<bool> lstIsSelected = new List<bool>();
        Dictionary<int, int> dicSelectedItem = new Dictionary<int, int>();

        List<CItem> lstBagItem = GameManager.gameManager.PlayerDataPool.BackPack.ItemList;
        int lstItemCount = lstBagItem.Count;
        CItem tmpItem = null;
        // Only backpack items of the sub-tab's class, of the selected quality and with item info
        // count as candidates.
        int itemClass = m_IsSkillTab ? 26 : 27;
        for (int i = 0; i < lstItemCount; i++)
        {
            tmpItem = lstBagItem[i];
            if (tmpItem.GetClass() != itemClass) continue;
            if (tmpItem.GetQuality() != m_quality) continue;
            if (tmpItem.m_vItemInfo == null) continue;
            lstItem.Add(tmpItem);
        }

        // Stacks with the same ItemId are merged into one total; e.g. two stacks of 4 and 2 give
        // one entry of 6.
        for (int i = 0; i < lstItem.Count; i++)
        {
            tmpItem = lstItem[i];
            int itemCount;
            if (dicSelectedItem.ContainsKey(tmpItem.ItemId) && dicSelectedItem.TryGetValue(tmpItem.ItemId, out itemCount))
            {
                dicSelectedItem[tmpItem.ItemId] = itemCount + tmpItem.ItemCount;
            }
            else
            {
                // One flag is added per distinct ItemId, so lstIsSelected is indexed by dicIdx
                // below on the assumption that the keys come out in the order they were added.
                lstIsSelected.Add(false);
                dicSelectedItem.Add(tmpItem.ItemId, tmpItem.ItemCount);
            }
        }

        bool isAdded = true;
        // Each filled slot takes one of its item from the available count, so it is not offered
        // again.
        if (m_RightItemCtrl_1.GetState() == WarPetEquipInfo.EState.Item)
        {
            int itemCount;
            if (dicSelectedItem.TryGetValue(m_RightItemCtrl_1.m_itemCtrl.Item.ItemId, out itemCount))
            {
                dicSelectedItem[m_RightItemCtrl_1.m_itemCtrl.Item.ItemId] = itemCount - 1;
            }
        }
        else
        {
            // isAdded stays true only when slot 1 is filled and, with the preference off, slots 2
            // and 3 are filled too.
            isAdded = false;
        }

        if (m_RightItemCtrl_2.GetState() == WarPetEquipInfo.EState.Item)
        {
            int itemCount;
            if (dicSelectedItem.TryGetValue(m_RightItemCtrl_2.m_itemCtrl.Item.ItemId, out itemCount))
            {
                dicSelectedItem[m_RightItemCtrl_2.m_itemCtrl.Item.ItemId] = itemCount - 1;
            }
        }
        else if(PlayerPreferenceData.WarPetIsOpenPiLiangRongLian == false)
        {
            isAdded = false;
        }

        if (m_RightItemCtrl_3.GetState() == WarPetEquipInfo.EState.Item)
        {
            int itemCount;
            if (dicSelectedItem.TryGetValue(m_RightItemCtrl_3.m_itemCtrl.Item.ItemId, out itemCount))
            {
                dicSelectedItem[m_RightItemCtrl_3.m_itemCtrl.Item.ItemId] = itemCount - 1;
            }
        }
        else if (PlayerPreferenceData.WarPetIsOpenPiLiangRongLian == false)
        {
            isAdded = false;
        }

        // Looks for any item id whose remaining count is not zero; if there is none, nothing can
        // be placed.
        bool haveActivateUnit = false;
        foreach (int key in dicSelectedItem.Keys)
        {
            int itemCount = 0;
            if (dicSelectedItem.TryGetValue(key, out itemCount))
            {
                if (itemCount != 0)
                {
                    haveActivateUnit = true;
                    break;
                }
            }
        }

        // Full slots give one tip and an empty pool gives another; both return before any slot is
        // filled.
        if (isAdded)
        {
            //Already added 3 items.
            MessageTipManager.ShowTips(30008234);
            return;
        }
        else if (!haveActivateUnit)
        {
            //You have no item to add.
            MessageTipManager.ShowTips(30008128);
            return;
        }

        // Slot 1 is filled first, and the filling uses the counts left by the steps above.
        if (m_RightItemCtrl_1.GetState() == WarPetEquipInfo.EState.Empty)
        {
            int itemId = -1;
            int dicIdx = -1;
            bool isAddPiLiangRongLianAlready = false;
            foreach (int key in dicSelectedItem.Keys)
            {
                dicIdx++;
                int itemCount;
                if (dicSelectedItem.TryGetValue(key, out itemCount))
                {
                    CItem item = new CItem();
                    item.ItemId = key;
                   
                    // With the preference on, slot 1 takes the whole count of one item id; itemId
                    // keeps the first key as a fallback.
                    if (PlayerPreferenceData.WarPetIsOpenPiLiangRongLian)
                    {
                        //记录第一个Item背包里所有格子的数量总和
                        if (itemId == -1)
                        {
                            itemId = key;
                        }

                        // The first id with at least 3 in total is placed with its full count and
                        // zeroed; e.g. counts A:2, B:5 skip A and place B with 5.
                        if (!lstIsSelected[dicIdx] && itemCount >= 3)
                        {
                            dicSelectedItem[key] = 0;
                            m_RightItemCtrl_1.SetSate(WarPetEquipInfo.EState.Item, item, itemCount);
                            isAddPiLiangRongLianAlready = true;
                            break;
                        }
                    }
                    else
                    {
                        // With the preference off, slot 1 takes a single item of the first id that
                        // still has a count.
                        if (itemCount <= 0) continue;
                        dicSelectedItem[key] = itemCount - 1;
                        m_RightItemCtrl_1.SetSate(WarPetEquipInfo.EState.Item, item, 1);
                        break;
                    }


                    if (itemCount <= 0) continue;
                        
                    item.ItemId = key;
                    if (itemId == -1)
                    {
                        itemId = key;
                    }

                    if (lstIsSelected[dicIdx] && itemCount >= 3)
                    {
                        dicSelectedItem[key] = 0;
                        m_RightItemCtrl_1.SetSate(WarPetEquipInfo.EState.Item, item, itemCount);
                        isAddPiLiangRongLianAlready = true;
                        break;
                    }
                }
            }

            // If no id reached 3, slot 1 gets the first id with its whole count, e.g. A:2, B:1
            // places A with 2; RongLianOnClick then refuses to send while that count is below 3.
            if (itemId != -1 && isAddPiLiangRongLianAlready == false)
            {
                CItem item = new CItem();
                item.ItemId = itemId;
                m_RightItemCtrl_1.SetSate(WarPetEquipInfo.EState.Item, item, dicSelectedItem[itemId]);
                dicSelectedItem[itemId] = 0;
            }
        }

        // Only slots in the Empty state are filled, so slots locked under the preference stay
        // untouched; each takes one item of the first id with a count left.
        if (m_RightItemCtrl_2.GetState() == WarPetEquipInfo.EState.Empty)
        {
            foreach (int key in dicSelectedItem.Keys)
            {
                int itemCount;
                if (dicSelectedItem.TryGetValue(key, out itemCount))
                {
                    if (itemCount > 0)
                    {
                        CItem item = new CItem();
                        item.ItemId = key;
                        dicSelectedItem[key] = itemCount - 1;
                        m_RightItemCtrl_2.SetSate(WarPetEquipInfo.EState.Item, item, 1);
                        break;
                    }
                }
            }
        }

        // Same rule as slot 2; e.g. with the preference off and counts A:2, B:5, the slots end up
        // A, A, B and B has 4 left.
        if (m_RightItemCtrl_3.GetState() == WarPetEquipInfo.EState.Empty)
        {
            foreach (int key in dicSelectedItem.Keys)
            {
                int itemCount;
                if (dicSelectedItem.TryGetValue(key, out itemCount))
                {
                    if (itemCount > 0)
                    {
                        CItem item = new CItem();
                        item.ItemId = key;
                        dicSelectedItem[key] = itemCount - 1;
                        m_RightItemCtrl_3.SetSate(WarPetEquipInfo.EState.Item, item, 1);
                        break;
                    }
                }
            }
        }
    }

    private void RongLianOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // Refuses when the preference is off and any slot is still empty, or when it is on and
        // slot 1 holds fewer than 3.
        if (!(PlayerPreferenceData.WarPetIsOpenPiLiangRongLian
            || (m_RightItemCtrl_1.GetState() != WarPetEquipInfo.EState.Empty
            && m_RightItemCtrl_2.GetState() != WarPetEquipInfo.EState.Empty
            && m_RightItemCtrl_3.GetState() != WarPetEquipInfo.EState.Empty))
            || (PlayerPreferenceData.WarPetIsOpenPiLiangRongLian && m_RightItemCtrl_1.m_num < 3))
        {
            MessageTipManager.ShowTips(30008133);
            return;
        }

        CG_WarPetCompoundAsk msg = new CG_WarPetCompoundAsk();
        // With the preference on the request carries one item id with its count; otherwise it
        // carries the three slot ids, one each, duplicates included.
        if (PlayerPreferenceData.WarPetIsOpenPiLiangRongLian)
        {
            msg.IsPatch = true;
            msg.ItemIdList.Add(m_RightItemCtrl_1.m_CItem.ItemId);
            msg.ItemCountList.Add(m_RightItemCtrl_1.m_num);
        }
        else
        {
            msg.IsPatch = false;
            msg.ItemIdList.Add(m_RightItemCtrl_1.m_CItem.ItemId);
            msg.ItemIdList.Add(m_RightItemCtrl_2.m_CItem.ItemId);
            msg.ItemIdList.Add(m_RightItemCtrl_3.m_CItem.ItemId);
        }
        // The request also carries the selected row id and the sub-tab (1 for the first, 2 for the
        // second).
        msg.Type = m_quality;
        msg.ZiType = m_IsSkillTab ? 1 : 2;
        NetworkSystem.Instance.SendMessage(msg);
        // Starts the 1.6 s countdown that Update and OnDisable check before calling PlayEffect.
        m_PlayTime = Time.time;
    }

    private void ShowSuccess()
    {
        // Runs on the success event: slot 1 is emptied and the effect is created in the group
        // OnDisable removes.
        m_RightItemCtrl_1.SetSate(WarPetEquipInfo.EState.Empty);
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shenpu_06_ninglian", m_EffectParent, 0, "BG_UI_HunJiangRongLian_01", 1600);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22032);
        // With the preference on, slots 2 and 3 are left locked, matching that mode's layout.
        if (PlayerPreferenceData.WarPetIsOpenPiLiangRongLian == false)
        {
            m_RightItemCtrl_2.SetSate(WarPetEquipInfo.EState.Empty);
            m_RightItemCtrl_3.SetSate(WarPetEquipInfo.EState.Empty);
        }

    }

    private void PlayEffect()
    {
        Dictionary<int, int> lianData = new Dictionary<int, int>();
        int itemNum = 0;
        List<int> mItemId = GameManager.gameManager.PlayerDataPool.WarPetData.RongLianItemID;
        // Counts how often each id appears in RongLianItemID; e.g. [7, 7, 9] gives 7 twice and 9
        // once.
        for (int i = 0; i < mItemId.Count; i++)
        {
            if (lianData.ContainsKey(mItemId[i]))
            {
                if (lianData.TryGetValue(mItemId[i], out itemNum))
                    lianData[mItemId[i]] = itemNum + 1;
            }
            else
            {
                lianData.Add(mItemId[i], 1);
            }
        }

        // Shows one item tip per distinct id, with that id's count.
        foreach (int itemId in lianData.Keys)
        {
            MessageTipManager.ShowItemTips(itemId, lianData[itemId]);
        }

        // Clears the stored data after the tips, so a later call does not show the same items
        // again.
        GameManager.gameManager.PlayerDataPool.WarPetData.ClearRongLianData();
    }
}
