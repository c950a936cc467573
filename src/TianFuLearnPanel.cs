/*
 * Drives a war pet talent screen: the left grid shows eight slots filled with the pet's non-fixed
 * talents, and the right grid lists book-learnable talents with the cost item of the one picked.
 * Init(guid) rebuilds both sides. Clicking a left slot sets CurSeletIndex, which the lock and
 * unlock buttons use to toggle that slot's "Lock" child, while SelectCount and UpdateNeedCount
 * turn the number of locked slots into an item cost. The learn button sends the pet guid, the
 * picked talent and the tab ids of the locked slots; the Event_GetWarPetTianFu reply plays a
 * highlight sweep over the slots and then calls Init again.
 */
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;


public class TianFuLearnPanel : ComponentBase
{ 
    private UIGrid m_ActiveTianFuGrid;
    private Transform m_ActiveTianFuGridTr;
    private GameObject m_TianFuPrefab;
    
    private UILabel m_TianFuName;
    private UILabel m_TianFuDesc;
    private UILabel m_CanUnLockCount;
    private UILabel m_NeedCount;
    
    private UIButton m_TianFuLockBtn;
    private UIButton m_TianFuUnLockBtn;
    private UIButton m_TianFuLearnBtn;

    private UIGrid m_LearnGrid;
    private GameObject m_LearnTianFuPrefab;
    private UIScrollView m_LearnSc;

    private UILabel m_RightName;
    private UILabel m_RightDesc;
    private GameObject m_SquareItem;
    private UILabel m_BookName;
    private GameObject m_CanNotLearnBtn;
    
    /// <summary>
    /// Expression-bodied, so each access reads the pool's current WarPetData instead of a stored
    /// copy.
    /// </summary>
    private WarPetData WarPetData => GameManager.gameManager.PlayerDataPool.WarPetData;
    
    public override void Awake()
    {
        // The indices below must match the order of entries in the AttributeList returned by
        // GetAttrList.
        AttributeList attributeList = GetAttrList();
        
        m_ActiveTianFuGrid = attributeList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ActiveTianFuGridTr = m_ActiveTianFuGrid.transform;
        m_TianFuPrefab = attributeList.m_lstGameObj[1];
        
        m_LearnGrid = attributeList.m_lstGameObj[2].GetComponent<UIGrid>();
        m_LearnTianFuPrefab = attributeList.m_lstGameObj[3];
        m_LearnSc = attributeList.m_lstGameObj[4].GetComponent<UIScrollView>();
        m_SquareItem = attributeList.m_lstGameObj[5];
        m_CanNotLearnBtn = attributeList.m_lstGameObj[6];

        m_TianFuName = attributeList.m_lstLabel[0];
        m_TianFuDesc = attributeList.m_lstLabel[1];
        m_CanUnLockCount = attributeList.m_lstLabel[2];
        m_NeedCount = attributeList.m_lstLabel[3];

        m_RightName = attributeList.m_lstLabel[4];
        m_RightDesc = attributeList.m_lstLabel[5];
        m_BookName = attributeList.m_lstLabel[6];
        
        m_TianFuLockBtn = attributeList.m_lstUIButton[0];
        m_TianFuUnLockBtn = attributeList.m_lstUIButton[1];
        m_TianFuLearnBtn = attributeList.m_lstUIButton[2];
        
        m_TianFuLockBtn.onClick.Add(new EventDelegate(TianFuLockBtnClick));
        m_TianFuUnLockBtn.onClick.Add(new EventDelegate(TianFuUnLockBtnClick));
        m_TianFuLearnBtn.onClick.Add(new EventDelegate(TianFuLearnkBtnClick));

        // Calls OnEnable directly so the learn-result listener is registered as soon as Awake
        // runs.
        OnEnable();
        // m_BitNum is passed to UIItemCtrl.ChangeItem whenever the cost book of a talent is shown.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(ITEM_SHOW_TYPE.SHOW_TYPE_WARPET);
    }

    public override void OnEnable()
    {
        // Paired with the unregister in OnDisable, so learn results only reach GetTianFuResult
        // while the panel is enabled.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_GetWarPetTianFu, GetTianFuResult);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_GetWarPetTianFu, GetTianFuResult);
    }

    public void Init(long guid)
    {
        // Stored first because TianFuLearnkBtnClick and DelayShowResult reuse WarPetGuid after
        // this call returns.
        WarPetGuid = guid;
        InitLeft(guid);
        InitRight(guid);
    }
    
    private void InitLeft(long guid)
    {
        List<SMDWarPetTalentData> talentDatas = WarPetData.GetTianFuList(guid);

        List<SMDWarPetTalentData> shouldShowDatas = new List<SMDWarPetTalentData>();
        // Fixed talents are skipped; only the rest fill slots and count towards CanLockCount.
        for (int i = 0; i < talentDatas.Count; i++)
        {
            if (talentDatas[i].IsFixed == false)
            {
                shouldShowDatas.Add(talentDatas[i]);
            }
        }
    
        GameObject createItem;
        int gridCount = 0;
        // Always eight slots: existing grid children are reused by position and only missing ones
        // are instantiated. Slots past the talent count get their icon hidden and stay unclickable
        // because onClick was cleared above. Example: 5 non-fixed talents fill slots 0 to 4 and
        // leave 5 to 7 empty.
        for (int i = 0; i < 8; i++)
        {
            // 从gird获取
            createItem = null;
            if (gridCount < m_ActiveTianFuGridTr.childCount)
            {
                createItem = m_ActiveTianFuGridTr.GetChild(gridCount).gameObject;
            }
            else
            {
                createItem = Object.Instantiate(m_TianFuPrefab, m_ActiveTianFuGridTr);
            }

            if (createItem != null)
            {
                createItem.SetActive(true);
                createItem.transform.Find("Select").gameObject.SetActive(false);
                UIEventListener.Get(createItem).onClick = null;
                if (i < shouldShowDatas.Count)
                {
                    createItem.transform.Find("Select").gameObject.SetActive(false);
                    // The slot name becomes the talent tab id, which UnLockTianFuItemOnClick and
                    // the learn button parse back.
                    createItem.name = shouldShowDatas[i].TalentTabId.ToString();
                    SetUnLockTianFuItem(createItem, shouldShowDatas[i]);
                }
                else
                {
                    SetLockTianFuItem(createItem);
                }
            }

            gridCount++;
        }

        m_ActiveTianFuGrid.Reposition();

        CanLockCount = 0;
        // Only talents past the first four can be locked: 6 non-fixed talents give CanLockCount 2,
        // and 4 or fewer give 0.
        if (shouldShowDatas.Count > 4)
        {
            CanLockCount = shouldShowDatas.Count - 4;
        }
        
        UIManager.SetLabel(m_CanUnLockCount, StrDictionary.GetClientDictionaryString(30008010, SelectCount, CanLockCount));

        // Selects slot 0 so the name, description and lock buttons show a talent; with no talents
        // the labels are emptied instead.
        if (shouldShowDatas.Count > 0)
        {
            UnLockTianFuItemOnClick(m_ActiveTianFuGridTr.GetChild(0).gameObject);
        }
        else
        {
            UIManager.SetLabel(m_TianFuName, "");
            UIManager.SetLabel(m_TianFuDesc, "");
        }
    }

    private void InitRight(long guid)
    {
        // Items arrive ordered by type 1, 2, 3, 4; grid children are reused by position and extra
        // ones instantiated.
        List<SortItem> canLearnDatas = GetWarPetCanLearnTalentDatas(guid);

        GameObject createItem;
        int gridCount = 0;
        for (int i = 0; i < canLearnDatas.Count; i++)
        {
            createItem = null;
            if (gridCount < m_LearnGrid.transform.childCount)
            {
                createItem = m_LearnGrid.transform.GetChild(gridCount).gameObject;
            }
            else
            {
                createItem = Object.Instantiate(m_LearnTianFuPrefab, m_LearnGrid.transform);
            }

            if (createItem != null)
            {
                createItem.SetActive(true);
                SetLearnTianFuItem(createItem, canLearnDatas[i]);
            }

            gridCount++;
        }
        m_LearnGrid.Reposition();
        // Selects the first list item so the right pane and cost book are filled as soon as the
        // panel opens.
        TianFuLeranItemClick(m_LearnGrid.transform.GetChild(0).gameObject);
    }

    private void SetLearnTianFuItem(GameObject go, SortItem sortItem)
    {
        // UIDragScrollView is added once and pointed at m_LearnSc so dragging an item scrolls the
        // learn list.
        if (go.GetComponent<UIDragScrollView>() == null)
        {
            go.AddComponent<UIDragScrollView>();
        }

        go.GetComponent<UIDragScrollView>().scrollView = m_LearnSc;

        Tab_WarPetTalent warPetTalent = DataInstance<Tab_WarPetTalent>.Instance.GetDataById(sortItem.tabId);

        UIManager.SetSkillIcon(go.transform.Find("Icon").GetComponent<UISprite>(), warPetTalent.Icon, 0);
        GameObject alreadyLearnTag = go.transform.Find("AlreadyLearn").gameObject;
        GameObject maskTag = go.transform.Find("Mask").gameObject;
        
        // Both tags are cleared first because a reused item may still carry tags from an earlier
        // Init; the switch then sets the tags for sortItem.type, and type 1 keeps both hidden.
        alreadyLearnTag.SetActive(false);
        maskTag.SetActive(false);

        go.name = sortItem.tabId.ToString();

        // Assigned rather than added, so a reused item keeps a single click handler.
        UIEventListener.Get(go).onClick = TianFuLeranItemClick;

        switch (sortItem.type)
        {
            case 1:
                // 啥也不干
                break;
            case 2:
                // 打钩
                alreadyLearnTag.SetActive(true);
                break;
            case 3:
                // 蒙黑
                maskTag.SetActive(true);
                break;
            case 4:
                // 蒙黑+打钩
                maskTag.SetActive(true);
                alreadyLearnTag.SetActive(true);
                break;
        }
    }

    private void TianFuLeranItemClick(GameObject go)
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22021, 1);
        int tabId = -1;
        // The name is the talent tab id set in SetLearnTianFuItem; an item whose name does not
        // parse is ignored.
        if (int.TryParse(go.name, out tabId))
        {
            
            if (LastSelectLearnTianfu != null)
            {
                LastSelectLearnTianfu.transform.Find("Select").gameObject.SetActive(false);
            }

            Tab_WarPetTalent talentTabData = DataInstance<Tab_WarPetTalent>.Instance.GetDataById(tabId);
            UIManager.SetLabel(m_RightName, talentTabData.Name);
            UIManager.SetLabel(m_RightDesc, StrDictionary.GetClientDictionaryString(talentTabData.SkillDesc));
            GameObject select = go.transform.Find("Select").gameObject;
            // When go is the previously selected item, its Select was just turned off, so this
            // toggle turns it back on.
            select.SetActive(!select.activeSelf);

            // m_CanNotLearnBtn starts hidden and is shown below when fewer than NEEDBOOKCOUNT cost
            // items are held or the item carries the AlreadyLearn tag.
            m_CanNotLearnBtn.SetActive(false);

            CItem item = new CItem();
            item.ItemId = talentTabData.CostItemId;
            // m_SquareItem displays the talent's cost item; its count label is formatted with the
            // held count and NEEDBOOKCOUNT, using one dictionary string when enough are held and
            // another when not.
            UIItemCtrl itemCtrlAttribute = CheckAndAddComp<UIItemCtrl>(m_SquareItem);
            itemCtrlAttribute.ChangeItem(item, m_BitNum);
            itemCtrlAttribute.m_ItemName.gameObject.SetActive(false);
            itemCtrlAttribute.SetBtnOnClickNoneBtn();
            
            int getCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(talentTabData.CostItemId);
            if (getCount >= NEEDBOOKCOUNT)
            {
                itemCtrlAttribute.m_AddSprite.SetActive(false);
                UIManager.SetLabel(itemCtrlAttribute.m_ItemCount, StrDictionary.GetClientDictionaryString(30008033, getCount, NEEDBOOKCOUNT));
            }
            else
            {
                m_CanNotLearnBtn.SetActive(true);
                itemCtrlAttribute.m_AddSprite.SetActive(true);
                UIManager.SetLabel(itemCtrlAttribute.m_ItemCount, StrDictionary.GetClientDictionaryString(30008034, getCount, NEEDBOOKCOUNT));
            }

            if (go.transform.Find("AlreadyLearn").gameObject.activeSelf)
            {
                m_CanNotLearnBtn.SetActive(true);
            }

            UIManager.SetLabel(m_BookName, DataInstance<Tab_CommonItem>.Instance.GetDataById(talentTabData.CostItemId).Name);

            // This is the talent that TianFuLearnkBtnClick sends.
            LastSelectLearnTianfu = go;
        }
    }
    
    /// <summary>
    /// Pairs a talent tab id with the display type that SetLearnTianFuItem turns into tags.
    /// </summary>
    class SortItem
    {
        public int tabId;
        public int type;   //  1： 可以学习  2：已经学习  3：未满足条件  4：已经学习且未满足条件
    }

    /// <summary>
    /// Splits every Tab_WarPetTalent by whether the backpack holds at least NEEDBOOKCOUNT of its
    /// cost item and whether the pet already has it, then emits type 1 (affordable, not owned), 2
    /// (affordable, owned), 3 (short, not owned) and 4 (short, owned) in that order. Example: A
    /// affordable and new, B affordable and owned, C short and new give [A:1, B:2, C:3].
    /// </summary>
    private List<SortItem> GetWarPetCanLearnTalentDatas(long guid)
    {
        List<int> allLearenDatas = new List<int>();
        List<int> canLearenDatas = new List<int>();
        List<int> noLearenDatas = new List<int>();
        List<int> learenedNoMeetDatas = new List<int>();
        List<int> noMeetDatas = new List<int>();

        List<SMDWarPetTalentData> warPetTianFus = WarPetData.GetTianFuList(guid);
        for (int i = 0; i < warPetTianFus.Count; i++)
        {
            allLearenDatas.Add(warPetTianFus[i].TalentTabId);
        }
        
        List<Tab_WarPetTalent> warPetTalents = DataInstance<Tab_WarPetTalent>.Instance.ListData;
        // 已经学过的排后面
        for (int i = 0; i < warPetTalents.Count; i++)
        {
            // Talents with CostItemId -1 are left out of the list entirely.
            if (warPetTalents[i].CostItemId == -1)
            {
                continue;
            }
            
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(warPetTalents[i].CostItemId) >=
                NEEDBOOKCOUNT)
            {
                noLearenDatas.Add(warPetTalents[i].ID);
            }
            else
            {
                noMeetDatas.Add(warPetTalents[i].ID);
            }
            
        }


        // canLearenDatas keeps the affordable ids the pet does not have.
        for (int i = 0; i < noLearenDatas.Count; i++)
        {
            if (!allLearenDatas.Contains(noLearenDatas[i]))
            {
                canLearenDatas.Add(noLearenDatas[i]);
            }
        }
        
        // learenedNoMeetDatas receives the short ids the pet does not have; they become type 3.
        for (int i = 0; i < noMeetDatas.Count; i++)
        {
            if (!allLearenDatas.Contains(noMeetDatas[i]))
            {
                learenedNoMeetDatas.Add(noMeetDatas[i]);
            }
            
        }

        List<SortItem>  sortItems = new List<SortItem>();

        for (int i = 0; i < canLearenDatas.Count; i++)
        {
            SortItem sortItem = new SortItem();
            sortItem.tabId = canLearenDatas[i];
            sortItem.type = 1;
            sortItems.Add(sortItem);
        }

        // Affordable ids missing from canLearenDatas are the ones the pet already has.
        for (int i = 0; i < noLearenDatas.Count; i++)
        {
            if (!canLearenDatas.Contains(noLearenDatas[i]))
            {
                SortItem sortItem = new SortItem();
                sortItem.tabId = noLearenDatas[i];
                sortItem.type = 2;
                sortItems.Add(sortItem);
            }
        }

        for (int i = 0; i < learenedNoMeetDatas.Count; i++)
        {
            SortItem sortItem = new SortItem();
            sortItem.tabId = learenedNoMeetDatas[i];
            sortItem.type = 3;
            sortItems.Add(sortItem);
        }

        // Short ids missing from learenedNoMeetDatas are the ones the pet already has, giving type
        // 4.
        for (int i = 0; i < noMeetDatas.Count; i++)
        {
            if (!learenedNoMeetDatas.Contains(noMeetDatas[i]))
            {
                SortItem sortItem = new SortItem();
                sortItem.tabId = noMeetDatas[i];
                sortItem.type = 4;
                sortItems.Add(sortItem);
            }
        }

        return sortItems;
    }

    private void SetUnLockTianFuItem(GameObject go, SMDWarPetTalentData data)
    {
       // GetChild(0) is taken as the icon, so the slot prefab must keep its icon as the first
       // child.
       Transform iconTr = go.transform.GetChild(0);
       iconTr.gameObject.SetActive(true);

       Tab_WarPetTalent talentTabData = DataInstance<Tab_WarPetTalent>.Instance.GetDataById(data.TalentTabId);
        UIManager.SetSkillIcon(iconTr.GetComponent<UISprite>(), talentTabData.Icon, 0);
       UIEventListener.Get(go).onClick = UnLockTianFuItemOnClick;
    }

    /// <summary>
    /// Only hides the icon; the slot's name, Select and Lock children are left as they were.
    /// </summary>
    private void SetLockTianFuItem(GameObject go)
    {
        Transform iconTr = go.transform.GetChild(0);
        iconTr.gameObject.SetActive(false);
    }

    /// <summary>
    /// Clears every slot's Lock tag, the lock count and the cost label, and stops a running result
    /// animation, so the next Init starts with nothing locked.
    /// </summary>
    public void ResetTianFuLeranPanel()
    {
        for (int i = 0; i < m_ActiveTianFuGridTr.childCount; i++)
        {
            m_ActiveTianFuGrid.GetChild(i).Find("Lock").gameObject.SetActive(false);
        }
        SelectCount = 0;
        NeedCount = 0;
        UIManager.SetLabel(m_NeedCount, "");
        if (showResultCoroutine != null) StartCoroutineManager.inst.StopCor(showResultCoroutine);
    }
    
    private void UnLockTianFuItemOnClick(GameObject go)
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22021, 1);
        int tabId = -1;
        if (int.TryParse(go.name, out tabId))
        {
            Tab_WarPetTalent talentTabData = DataInstance<Tab_WarPetTalent>.Instance.GetDataById(tabId);
            UIManager.SetLabel(m_TianFuName, talentTabData.Name);
            UIManager.SetLabel(m_TianFuDesc, StrDictionary.GetClientDictionaryString(talentTabData.SkillDesc));
            
            if (LastSelectTianfu != null)
            {
                LastSelectTianfu.transform.Find("Select").gameObject.SetActive(false);
            }
        
            // As in the learn list, reclicking the current slot turns Select off and then back on.
            GameObject select = go.transform.Find("Select").gameObject;
            select.SetActive(!select.activeSelf);

            GameObject lockTag = go.transform.Find("Lock").gameObject;
            // The lock and unlock buttons swap to match this slot's Lock tag, so only the action
            // that applies is offered.
            if (lockTag.activeSelf)
            {
                m_TianFuUnLockBtn.gameObject.SetActive(true);
                m_TianFuLockBtn.gameObject.SetActive(false);
            }
            else
            {
                m_TianFuUnLockBtn.gameObject.SetActive(false);
                m_TianFuLockBtn.gameObject.SetActive(true);
            }

            // The child index is stored because the lock and unlock buttons address the slot by
            // position.
            for (int i = 0; i < m_ActiveTianFuGridTr.childCount; i++)
            {
                if (go == m_ActiveTianFuGridTr.GetChild(i).gameObject)
                {
                    CurSeletIndex = i;
                    break;
                }
            }
        
            LastSelectTianfu = go;
        }
    }

    private GameObject LastSelectTianfu;
    private GameObject LastSelectLearnTianfu;

    /// <summary>
    /// SelectCount counts locked slots and survives Init; only ResetTianFuLeranPanel and the unlock
    /// button lower it.
    /// </summary>
    private int SelectCount = 0;
    private const int NEEDBOOKCOUNT = 1;
    /// <summary>
    /// Item cost of the current lock count, set by UpdateNeedCount and checked by the learn button
    /// against the held count of item 109200001.
    /// </summary>
    public int NeedCount;
    
    private int CurSeletIndex;
    private int CanLockCount;
    private long WarPetGuid;

    private void TianFuLearnkBtnClick()
    {
        // With no locks NeedCount is 0 and this check passes for any held count.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(109200001) < NeedCount)
        {
            MessageTipManager.ShowTips(30008062);
            return;
        }

        // Nothing is sent until a learn-list item has been clicked.
        if (LastSelectLearnTianfu != null)
        {
            int tabId = -1;
            if (int.TryParse(LastSelectLearnTianfu.name, out tabId))
            {
                List<int> lockTalentIndexList = new List<int>();
                // Locked slots are collected by name, which InitLeft set to talent tab ids, so
                // TalentLockList carries tab ids rather than slot positions; names that do not
                // parse are skipped.
                for (int i = 0; i < m_ActiveTianFuGridTr.childCount; i++)
                {
                    GameObject cur = m_ActiveTianFuGridTr.GetChild(i).gameObject;
                    if (cur.transform.Find("Lock").gameObject.activeSelf)
                    {
                        int talentIndex = -1;
                        if(int.TryParse(cur.name, out talentIndex)) {
                            lockTalentIndexList.Add(talentIndex);
                        }
                    }
                }
                CG_WarPetTalentLearn msg = new CG_WarPetTalentLearn();
                msg.Guid = WarPetGuid;
                msg.TalentId = tabId;
                msg.TalentLockList = lockTalentIndexList;
                Shark.NetworkSystem.Instance.SendMessage(msg);
            }
        }
    }
    private Coroutine showResultCoroutine;

    private void GetTianFuResult(int index)
    {
        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", m_SquareItem, 0, "djshiyong", 1000,null);
        // Any running animation is stopped first so two sweeps never run on the grid at once.
        if (showResultCoroutine != null) StartCoroutineManager.inst.StopCor(showResultCoroutine);
        showResultCoroutine = StartCoroutineManager.inst.ProcessFun(DelayShowResult(index));
    }

    /// <summary>
    /// One full highlight sweep at 0.1 seconds per slot, then a second sweep that stops at slot
    /// index, plays the effect there and after 0.5 seconds rebuilds the panel. Example: eight slots
    /// and index 2 take 0.8 + 0.3 + 0.5 = 1.6 seconds. If index is outside the slot range both
    /// sweeps finish and nothing is rebuilt.
    /// </summary>
    private IEnumerator DelayShowResult(int index)
    {
        for (int i = 0; i < m_ActiveTianFuGridTr.childCount; i++)
        {
            GameObject curGo = m_ActiveTianFuGridTr.GetChild(i).gameObject;
            
            // 显示高亮切换
            GameObject select = curGo.transform.Find("Select").gameObject;
            select.SetActive(true);
            GameManager.Instance.SoundManager.PlaySoundEffect(22012, 1);
            yield return new WaitForSeconds(0.1f);
            select.SetActive(false);
        }
        
        for (int i = 0; i < m_ActiveTianFuGridTr.childCount; i++)
        {
            GameObject curGo = m_ActiveTianFuGridTr.GetChild(i).gameObject;
            
            // 显示高亮切换
            GameObject select = curGo.transform.Find("Select").gameObject;
            select.SetActive(true);
            GameManager.Instance.SoundManager.PlaySoundEffect(22012, 1);
            yield return new WaitForSeconds(0.1f);
            select.SetActive(false);
            
            if (i == index)
            {
                GameManager.Instance.SoundManager.PlaySoundEffect(21004, 1);
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_ZC_tfxx_01", m_ActiveTianFuGrid.GetChild(i).gameObject, 0, "tfxx_01", 2000,  null);
                yield return new WaitForSeconds(0.5f);
                
                Init(WarPetGuid);
                // Lock tags and SelectCount survive Init, so the cost is recomputed against the
                // new backpack counts.
                UpdateNeedCount();
                yield break;
            }
            
        }

        yield return null;
    }
    
    private void TianFuLockBtnClick()
    {
        // Locking stops once SelectCount reaches CanLockCount; with CanLockCount 0 no slot can be
        // locked.
        if (SelectCount >= CanLockCount)
        {
           MessageTipManager.ShowTips(30008056);
        }
        else
        {
            // Acts on the slot recorded by the last UnLockTianFuItemOnClick.
            GameObject curGo = m_ActiveTianFuGridTr.GetChild(CurSeletIndex).gameObject;
            GameObject lockTag = curGo.transform.Find("Lock").gameObject;
            lockTag.SetActive(!lockTag.activeSelf);
            
            m_TianFuUnLockBtn.gameObject.SetActive(true);
            m_TianFuLockBtn.gameObject.SetActive(false);
            SelectCount++;
            UpdateNeedCount();
        }
    }

    private void TianFuUnLockBtnClick()
    {
        // The unlock button is shown only for a locked slot, by UnLockTianFuItemOnClick or right
        // after a lock here.
        GameObject curGo = m_ActiveTianFuGridTr.GetChild(CurSeletIndex).gameObject;
        GameObject lockTag = curGo.transform.Find("Lock").gameObject;
        lockTag.SetActive(!lockTag.activeSelf);
        
        m_TianFuUnLockBtn.gameObject.SetActive(false);
        m_TianFuLockBtn.gameObject.SetActive(true);
        SelectCount--;
        UpdateNeedCount();
    }

    private void UpdateNeedCount()
    {
        // Cost grows faster than the lock count: 1, 2, 4 and 7 items for 1 to 4 locks; a count
        // above 4 leaves NeedCount unchanged.
        switch (SelectCount)
        {
            case 0:
                NeedCount = 0;
                break;
            case 1:
                NeedCount = 1;
                break;
            case 2:
                NeedCount = 2;
                break;
            case 3:
                NeedCount = 4;
                break;
            case 4:
                NeedCount = 7;
                break;
        }

        string desc = "";
        // With no locks the cost label is left empty.
        if (NeedCount > 0)
        {
            int haveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(109200001);
            if (haveCount >= NeedCount)
            {
                desc = StrDictionary.GetClientDictionaryString(30008033, haveCount, NeedCount);
            }
            else
            {
                desc = StrDictionary.GetClientDictionaryString(30008034, haveCount, NeedCount);
            }
        }
        UIManager.SetLabel(m_NeedCount, desc);
        UIManager.SetLabel(m_CanUnLockCount, StrDictionary.GetClientDictionaryString(30008010, SelectCount, CanLockCount));
        
    }
    private int m_BitNum;
}
