/*
 * Drives the equipment strengthening panel. It shows a scrolling list with one tag per worn item,
 * and a detail area for the selected slot with current and next attribute values, cost and an
 * experience bar. Buttons cover a single strengthen, a repeated auto strengthen and a quick
 * strengthen of all slots. SetLeftTag and UpdateEquipInfoQH fill StrengthenPlaceIdQH,
 * nStrengthenItemId and nStrengthenItemCount, which the click handlers and the timer callback
 * StrengthenEquip read before sending CG_StrengthenEquipQH_Ask. Results arrive as CEventManager
 * events registered in Awake and removed in OnDestroy, while Update animates the bar from nOldExp
 * toward nNewExp each frame.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Shark;
using UnityEngine;
using System.Collections;
using Games.Item;
using Games.GlobeDefine;

public class StrengthenEquipPanel : ComponentBase
{
    /// <summary>
    /// Slot index of the selected slot. Awake sets it to 0 and UpdateEquipInfoQH overwrites it. It
    /// is the EquipComponent sent by single and auto strengthen, and the slot whose results
    /// AllSetEffect reacts to.
    /// </summary>
    public int StrengthenPlaceIdQH = -1;

    public UIScrollView m_EquipScrollView;
    public UIGrid m_EquipGrid;
    private GameObject itemRoot01;
    public GameObject m_EquipTag;
    public UIItemCtrl EquipItemCtrl;
    public GameObject m_EquipAttrInfo;

    public UILabel m_EquipLvlLabel;

    public GameObject ShowEquip;

    public GameObject StrengthenOneBtn;

    public GameObject EquipAttr1;
    public GameObject EquipAttr2;

    public GameObject StrengthenAllBtn;
    
    private CItemContainer BackPack
    {
        get { return GameManager.gameManager.PlayerDataPool.BackPack; }
    }
    /// <summary>
    /// Worn items as last read by GetOnEquipList, in EquipItemCompare order. UpdateEquipListQH,
    /// UpdateEquipItem and UpdateEquipLvl refresh or scan it.
    /// </summary>
    List<CItem> vEquipList = new List<CItem>();
    /// <summary>
    /// Money type of the current step's cost, taken from the slot table row in UpdateEquipInfoQH
    /// and passed to Money.GetMoneyByType.
    /// </summary>
    int nStrengthenItemId = 0;
    /// <summary>
    /// Cost of one step. After UpdateEquipInfoQH it already includes the 0.7 privilege discount, so
    /// OnClickStrengthenQH and StrengthenEquip compare the discounted amount with the player's
    /// money.
    /// </summary>
    long nStrengthenItemCount;
    /// <summary>
    /// Money item id mapped from nStrengthenItemId for the cost icon; it keeps its last value when
    /// the type matches no case of the switch in UpdateEquipInfoQH.
    /// </summary>
    int nMoneyId;
    /// <summary>
    /// Item shown in the detail area, set by the Event_EquipItemUpdate handler and re-found by
    /// UpdateEquipItem before each button action. Update and the click handlers dereference it, so
    /// it must be set before they run.
    /// </summary>
    CItem EquipItem;

    /// <summary>
    /// Effect group names created by this panel, held without duplicates and removed together by
    /// DeleteEffectByGroupName when the panel is disabled.
    /// </summary>
    List<string> effectList = new List<string>();

    /// <summary>
    /// Live per-slot strengthen levels from the player data pool, indexed by slot; the
    /// quick-strengthen comparer reads it on every comparison.
    /// </summary>
    private List<int> EquipStrengthenLvl
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl;
        }
    }

    public UIProgressBar UIProgressBar;
    public UILabel BarLabel;

    public UILabel NeedNumLavel;
    public GameObject EquipAttr;
    public GameObject EquipMax;

    public UILabel NextEquipLevel;
    public GameObject ShowEquipAttr;

    public GameObject StrengthenBtnActive;
    public GameObject StrengthenBtnUnActive;
    public GameObject StrengthenCanel;
    public GameObject StrengthenAuto;

    public UISprite m_CostIcon;
    public GameObject m_JianTouSp;
    public GameObject m_LvlObj;
    #region 强化
    /// <summary>
    /// NGUI colour prefixes for the cost label: Red when money is short, Black otherwise.
    /// </summary>
    private const string Red = "[FF5D6BFF]";
    private const string Black = "[FFEAC5FF]";
    /// <summary>
    /// Experience value the bar animation started from. Update sets it to -1 when it forces the bar
    /// full, so the next differing nNewExp restarts the animation.
    /// </summary>
    int nOldExp;
    /// <summary>
    /// Target experience written by UpdateEquipLvl: the slot's stored exp, or ExpNeed when the slot
    /// is shown at its cap.
    /// </summary>
    int nNewExp;
    /// <summary>
    /// Slot whose table row Update reads each frame; only UpdateEquipLvl sets it, so it starts at
    /// 0.
    /// </summary>
    int nNowEquipType;
    /// <summary>
    /// Bar fraction currently drawn; Update moves it toward fNow.
    /// </summary>
    public float fOld = 0;
    /// <summary>
    /// Target bar fraction. It is set to 1 when the new exp is lower than the old one, which marks
    /// a level-up wrap.
    /// </summary>
    public float fNow = 0;
    /// <summary>
    /// True after the single-strengthen button. AllSetEffect plays the button effect only while it
    /// is set, and the auto and refusal paths clear it.
    /// </summary>
    bool IsOnclickStrengthenBtn = false;
    /// <summary>
    /// While true, Update animates the bar; while false, Update snaps the bar to nNewExp each
    /// frame.
    /// </summary>
    bool IsOnclickBtn = false;
    /// <summary>
    /// Id of the auto-strengthen timer, removed by StrengthenAutoCanel and OnDestroy.
    /// </summary>
    int timerId = 0;
    #endregion
    #region 全部强化
    /// <summary>
    /// Reset to true before each list rebuild. The first tag that may be selected receives true and
    /// clears it, so at most one tag per rebuild is initialised as selected.
    /// </summary>
    private bool IsOnClick = true;
    /// <summary>
    /// Item passed to the money tip when a single strengthen lacks funds; Start assigns its ItemId
    /// from nMoneyId.
    /// </summary>
    CItem vMoneyItemCtrl = new CItem();
    public GameObject EquipExp;
    GameObject Effect;
    #endregion

    public GameObject m_MaxLevelEffect;
    #region 强化装备属性列表
    AttributeList m_AttriList;
    /// <summary>
    /// Display flags for EquipItemCtrl.ChangeItem; Awake replaces the initial value with the result
    /// of Utils.GetBitNumOfItemShowTypeList.
    /// </summary>
    int m_EquipItemCtrlBitNum = 1048575;
    #endregion
    GameObject m_CommonItemPrefab;
    private UIButtonScale m_EquipItemCtrlBtnScale;

    private GameObject m_strengthenAllRoot;
    private GameObject m_quickStrengthenAllRoot;
    private GameObject m_quickStrengthenAllBtn;
    private GameObject m_quickStrengthenAllBtnUnActive;
    private GameObject m_tipsInfoGo;

    private GameObject m_strengthenSuccessEffectRoot;
    private GameObject m_strengthenSuccessEffectPrefab;

    private UIButton m_quickStrengthenBtn;

    /// <summary>
    /// Dictionary unit text appended when a cost of 100000 or more is shown divided by 10000.
    /// </summary>
    private string m_Wan;

    private UILabel m_PrivilegeStateLabel;

    #region UnityFunc
    /// <summary>
    /// Each activation clears the pool's tag-sound flag, re-runs Start to lay out the buttons and
    /// rebuild the list, then refreshes the privilege label.
    /// </summary>
    public override void OnEnable()
    {
        GameManager.gameManager.PlayerDataPool.IsPlayStrengthenEquipTagSound = false;

        Start();

        CheckPrivilege();
    }
    /// <summary>
    /// Event handlers are registered here once and removed only in OnDestroy, so they keep firing
    /// while the panel is disabled. Awake also calls OnEnable itself, so the list, layout and
    /// privilege label are filled before the panel is first shown.
    /// </summary>
    public override void Awake()
    {
        m_Wan = StrDictionary.GetClientDictionaryString(1662033);
        m_AttriList = GetAttrList();

        m_EquipAttrInfo = transform.Find("StrengthenInfo/ShowEquip/EquipAttr").gameObject;
        StrengthenPlaceIdQH = 0;
        ShowEquip = transform.Find("StrengthenInfo/ShowEquip").gameObject;
        #region 强化装备属性列表
        EquipAttr1 = transform.Find("StrengthenInfo/ShowEquip/EquipAttr/EquipAllAttr/1").gameObject;
        EquipAttr2 = transform.Find("StrengthenInfo/ShowEquip/EquipAttr/EquipAllAttr/2").gameObject;
        #endregion
        EquipAttr = transform.Find("StrengthenInfo/ShowEquip/EquipAttr/EquipAllAttr").gameObject;
        EquipMax = transform.Find("StrengthenInfo/ShowEquip/EquipAttr/EquipMaxSprite").gameObject;

        ShowEquipAttr = transform.Find("StrengthenInfo/ShowEquip/EquipAttr").gameObject;
        m_MaxLevelEffect = transform.Find("StrengthenInfo/ShowEquip/MaxLevelEffect").gameObject;
        m_JianTouSp = transform.Find("StrengthenInfo/ShowEquip/EquipAttr/Sprite").gameObject;
        m_LvlObj = transform.Find("StrengthenInfo/ShowEquip/EquipAttr/Level").gameObject;

        fOld = 0;
        fNow = 0;
        EquipExp = transform.Find("StrengthenInfo/EquipExp").gameObject;
        Effect = EquipExp.transform.Find("Effect").gameObject;
        m_EquipItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList((int)Shark.EItemShowType.装备强化);

        m_CommonItemPrefab= CommonItemManager.Instacne.GetCommonItemByCommonItemType(CommonItemType.Square_Big);

        // Every widget below is taken from AttributeList by position, so the order of
        // m_lstGameObj, m_lstUIButton and m_lstLabel in the prefab must match these indexes
        // exactly.
        List<GameObject> lstGameObj = m_AttriList.m_lstGameObj;
        m_EquipItemCtrlBtnScale = lstGameObj[0].GetComponent<UIButtonScale>();
        EquipItemCtrl = CheckAndAddComp<UIItemCtrl>(lstGameObj[1]);
        m_EquipScrollView = lstGameObj[3].GetComponent<UIScrollView>();
        m_EquipGrid = lstGameObj[4].GetComponent<UIGrid>();
        m_EquipTag = lstGameObj[5]; 
        m_EquipLvlLabel = lstGameObj[6].GetComponent<UILabel>();
        UIProgressBar = lstGameObj[7].GetComponent<UIProgressBar>();
        BarLabel = lstGameObj[8].GetComponent<UILabel>();
        NeedNumLavel = lstGameObj[9].GetComponent<UILabel>();
        NextEquipLevel = lstGameObj[10].GetComponent<UILabel>();
        m_CostIcon = lstGameObj[11].GetComponent<UISprite>();
        // Instantiates element 2 as a child of element 12, as NGUITools.AddChild does with a
        // prefab.
        NGUITools.AddChild(lstGameObj[12], lstGameObj[2]);
        m_strengthenAllRoot = lstGameObj[13];
        m_quickStrengthenAllRoot = lstGameObj[14];
        m_quickStrengthenAllBtn = lstGameObj[15];
        m_quickStrengthenAllBtnUnActive = lstGameObj[16];
        // Elements 17 and 19 each back two fields: StrengthenOneBtn with StrengthenBtnActive, and
        // StrengthenAllBtn with StrengthenAuto. Toggling StrengthenAuto therefore also hides or
        // shows the all-strengthen button.
        StrengthenOneBtn = lstGameObj[17];
        StrengthenBtnActive = lstGameObj[17];
        StrengthenBtnUnActive = lstGameObj[18];
        StrengthenAllBtn = lstGameObj[19];
        StrengthenAuto = lstGameObj[19];
        StrengthenCanel = lstGameObj[20];
        m_tipsInfoGo= lstGameObj[21];
        m_strengthenSuccessEffectRoot= lstGameObj[22];
        m_strengthenSuccessEffectPrefab = lstGameObj[23];
        // The success effect is instantiated under a root that stays inactive until quick
        // strengthen switches it on.
        m_strengthenSuccessEffectRoot.SetActive(false);
        NGUITools.AddChild(m_strengthenSuccessEffectRoot, m_strengthenSuccessEffectPrefab, false);

        m_PrivilegeStateLabel = m_AttriList.m_lstLabel[0];

        m_AttriList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickStrengthenAllQH));
        m_AttriList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickStrengthenQH));
        // The cancel button plays the cancel sound; the OnDisable and event-driven cancels pass
        // their own flag.
        m_AttriList.m_lstUIButton[2].onClick.Add(new EventDelegate(()=> { OnClickCanleStrengthen(true); }));
        m_quickStrengthenBtn = m_AttriList.m_lstUIButton[3];
        m_quickStrengthenBtn.onClick.Add(new EventDelegate(OnClickQuickStrengthenAllBtn));
        m_AttriList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClickPrivilege));

        m_EquipItemCtrlBtnScale.tweenTarget = EquipItemCtrl.transform;

        // The quick button's sprite reflects IsSecondDay only at Awake time; the click handler
        // checks the date again on each click.
        if (IsSecondDay())
        {
            m_quickStrengthenBtn.normalSprite = "bb_an_1";
        }
        else
        {
            m_quickStrengthenBtn.normalSprite = "bb_an_3";
        }
        // itemRoot01 is the empty node passed to the NGUITools hide and get-child helpers when the
        // tag list is rebuilt.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        HandlerOnEnable();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// The quick-strengthen root is shown only when the function-open bit
    /// FO_QuicklyStrengthenAllMsg is set, and the all-strengthen root and the tips object shift to
    /// match. The list is then rebuilt with sorting.
    /// </summary>
    public void Start()
    {
        if(BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.FO_QuicklyStrengthenAllMsg))
        {
            m_strengthenAllRoot.transform.localPosition = new Vector3(268,0,0);
            m_quickStrengthenAllRoot.SetActive(true);
            m_tipsInfoGo.transform.localPosition = new Vector3(-36, 0, 0);
        }
        else
        {
            m_strengthenAllRoot.transform.localPosition = new Vector3(241, 0, 0);
            m_quickStrengthenAllRoot.SetActive(false);
            m_tipsInfoGo.transform.localPosition = Vector3.zero;
        }

        InitEquipListQH();
        // Copies nMoneyId as it stands at this point; later changes to nMoneyId reach
        // vMoneyItemCtrl only when Start runs again.
        vMoneyItemCtrl.ItemId = nMoneyId;
    }

    /// <summary>
    /// Called only from Awake. Each registration here has a matching UnRegisterEvent in OnDestroy,
    /// and the two lists must be kept in step.
    /// </summary>
    private void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_EquipListUpdate, UpdateEquipListQH);
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_EquipInfo, UpdateEquipInfoQH);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_EquipLeftUpdate, SetLeftTag);
        CEventManager.Instance.RegisterEvent<CItem>(EEventType.Event_EquipItemUpdate, UpdateEquipItemQH);
        CEventManager.Instance.RegisterEvent<int, bool, bool>(EEventType.Event_EquipQHSuccess, AllSetEffect);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_EquipQHCancel, OnClickCanleStrengthen);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeShader, HideEffectPanel);
        CEventManager.Instance.RegisterEvent<List<int>, List<int>>(EEventType.Event_UpdateStrengthenEquipInfo, UpdateTargetStrengthenEquipTagInfo);
        CEventManager.Instance.RegisterEvent<int, int,bool>(EEventType.Event_UpdateEquipStrengthenTagInfo, UpdateTargetEquipTagInfo);
    }

    /// <summary>
    /// Stops auto strengthen without sound and removes created effects. It resets
    /// CurXiLianStrengthenEquip to -1 so the next rebuild selects the first eligible tag, then
    /// clears the quick-strengthen effect on every tag.
    /// </summary>
    public override void OnDisable()
    {
        m_strengthenSuccessEffectRoot.SetActive(false);
        OnClickCanleStrengthen(false);
        DeleteEffectByGroupName();

        GameManager.gameManager.PlayerDataPool.CurXiLianStrengthenEquip = -1;

        SetEquipTagEffectAllFalse();
    }

    private void SetEquipTagEffectAllFalse()
    {
        for (int i = 0; i < m_EquipGrid.GetChildList().Count; i++)
        {
            CheckAndAddComp<EquipTag>(m_EquipGrid.GetChildList()[i].gameObject).SetQucickStrengthenEffectFalse();
        }
    }

    /// <summary>
    /// Handler for Event_UpdateEquipStrengthenTagInfo. It refreshes the detail area for the slot,
    /// highlights that slot's tag and stops any auto run, with the sound chosen by the event.
    /// </summary>
    private void UpdateTargetEquipTagInfo(int equipType, int equipLevel,bool isPlayCancleSound)
    {
        UpdateEquipInfoQH(equipType, equipLevel);
        SetLeftTag(equipType);
        OnClickCanleStrengthen(isPlayCancleSound);
    }

    /// <summary>
    /// Starts the per-slot quick-strengthen animation at index 0; the coroutine chains itself for
    /// the later indexes.
    /// </summary>
    private void UpdateTargetStrengthenEquipTagInfo(List<int> componentList, List<int> nEquipLevelList)
    {
        AddAndProcessCoroutine(PlayQuickStrengthenEffectCoroutine(componentList, nEquipLevelList,0));
    }

    /// <summary>
    /// Plays one step per entry of componentList, 0.15 seconds apart after the first, with
    /// nEquipLevelList read at the same index. For components [2, 5] and levels [10, 7], slot 2
    /// updates at once and slot 5 after 0.15 seconds, and the last step starts
    /// QuickStrengthenFinish. The next step is started only from inside a matching tag, so a
    /// component with no tag in the grid ends the chain there.
    /// </summary>
    private IEnumerator PlayQuickStrengthenEffectCoroutine(List<int> componentList, List<int> nEquipLevelList,int index)
    {
        if (index==0)
        {
            yield return new WaitForSeconds(0);
        }
        else
        {
            yield return new WaitForSeconds(0.15f);
        }

        // index + 1 <= Count is the same as index < Count; past the end nothing happens.
        if (index + 1 <= componentList.Count)
        {
            int component = componentList[index];
            int nEquipLevel = nEquipLevelList[index];
            // Only the selected slot refreshes the detail area; every matching tag refreshes its
            // own level.
            if (StrengthenPlaceIdQH == component)
            {
                UpdateEquipInfoQH(component, nEquipLevel);
            }

            for (int i = 0; i < m_EquipGrid.transform.childCount; i++)
            {
                var equipTag = CheckAndAddComp<EquipTag>(m_EquipGrid.transform.GetChild(i).gameObject);
                if (equipTag.nEquipType == component)
                {
                    equipTag.UpdateTagLevel();
                }
            }


            var childTrans = m_EquipGrid.GetChildList();
            int childCount = childTrans.Count;
            for (int i = 0; i < childCount; i++)
            {
                EquipTag equipTag = CheckAndAddComp<EquipTag>(childTrans[i].gameObject);
                if (equipTag.nEquipType == component)
                {
                    equipTag.PlayQuickStrengthenEffect();

                    if (index + 1 < componentList.Count)
                    {
                        AddAndProcessCoroutine(PlayQuickStrengthenEffectCoroutine(componentList, nEquipLevelList, index + 1));
                    }
                }
            }

            // At the last index the finish coroutine is queued, which clears the effects and
            // rebuilds the list.
            if(index+1==componentList.Count)
            {
                AddAndProcessCoroutine(QuickStrengthenFinish(childCount, childTrans));
            }
        }
    }

    /// <summary>
    /// Waits 1.2 seconds so the last tag effect can play. It then turns off the quick effect on the
    /// tags captured at the last step and rebuilds the list with sorting.
    /// </summary>
    private IEnumerator QuickStrengthenFinish(int childCount,List<Transform> childTrans)
    {
        yield return new WaitForSeconds(1.2f);
        for (int i = 0; i < childCount; i++)
        {
            CheckAndAddComp<EquipTag>(childTrans[i].gameObject).SetQucickStrengthenEffectFalse();
        }

        UpdateEquipListQH(true);
    }

    /// <summary>
    /// Unregisters every handler added in HandlerOnEnable and removes the auto timer, then runs the
    /// OnDisable cleanup.
    /// </summary>
    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_EquipListUpdate, UpdateEquipListQH);
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_EquipInfo, UpdateEquipInfoQH);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_EquipLeftUpdate, SetLeftTag);
        CEventManager.Instance.UnRegisterEvent<CItem>(EEventType.Event_EquipItemUpdate, UpdateEquipItemQH);
        CEventManager.Instance.UnRegisterEvent<int, bool, bool>(EEventType.Event_EquipQHSuccess, AllSetEffect);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_EquipQHCancel, OnClickCanleStrengthen);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeShader, HideEffectPanel);
        CEventManager.Instance.UnRegisterEvent<List<int>, List<int>>(EEventType.Event_UpdateStrengthenEquipInfo, UpdateTargetStrengthenEquipTagInfo);
        CEventManager.Instance.UnRegisterEvent<int, int,bool>(EEventType.Event_UpdateEquipStrengthenTagInfo, UpdateTargetEquipTagInfo);
        CheckAndRemoveTimer(timerId);
        OnDisable();
    }
    #endregion
    #region 强化
    /// <summary>
    /// Allows a new selection, then rebuilds the list with sorting.
    /// </summary>
    public void InitEquipListQH()
    {
        IsOnClick = true;
        UpdateEquipListQH(true);
    }

    /// <summary>
    /// With IsSort, every tag is rebuilt in two passes. The first pass adds items whose grade meets
    /// the requirement of their slot's current-level row. The second adds the items that fall
    /// short, so ready slots sit at the top, each group in EquipItemCompare order. Items whose slot
    /// index is past EquipStrengthenLvl, or whose row is missing, get no tag. Without IsSort, only
    /// the level, level text and red point of existing tags are refreshed.
    /// </summary>
    public void UpdateEquipListQH(bool IsSort)
    {

        vEquipList = GetOnEquipList();


        if (IsSort)
        {
            IsOnClick = true;
            NGUITools.HideChildren(m_EquipGrid, itemRoot01);
            int trueIndex = 0;
            if (vEquipList != null && vEquipList.Count != 0)
            {
                PlayerData pd = GameManager.gameManager.PlayerDataPool;
                for (int i = 0; i < vEquipList.Count; i++)
                {
                    // GetEquipComponetByGuId gives the slot index the item occupies, which indexes
                    // EquipStrengthenLvl.
                    int nComponent = pd.EquipPack.GetEquipComponetByGuId(vEquipList[i].ItemGuid);
                    // Slots whose index is at or above the level list's count are skipped, because
                    // they have no strengthen level to read.
                    if (nComponent >= pd.EquipStrengthenLvl.Count)
                    {
                        continue;
                    }

                    // Rows are keyed by slot * 1000 + level, so slot 3 at level 12 reads row 3012.
                    Tab_EquipSlotStrengthen tabTemp = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(nComponent * 1000 + pd.EquipStrengthenLvl[nComponent]);
                    if (tabTemp != null)
                    {
                        // The requirement depends on the item. IsShenZhuang items use
                        // ShenZhuangNeedLevel; other items use LowEquipNeedLevel below quality 5
                        // and HighEquipNeedLevel at 5 or above. Each is compared with JieLvl.
                        if (vEquipList[i].GetEquipAttrTab.IsShenZhuang == true)
                        {
                            if (tabTemp.ShenZhuangNeedLevel > vEquipList[i].GetEquipAttrTab.JieLvl)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (vEquipList[i].GetCommonItemTab.Quality < 5)
                            {
                                if (tabTemp.LowEquipNeedLevel > vEquipList[i].GetEquipAttrTab.JieLvl)
                                {
                                    continue;
                                }
                            }
                            else // 金装
                            {
                                if (tabTemp.HighEquipNeedLevel > vEquipList[i].GetEquipAttrTab.JieLvl)
                                {
                                    continue;
                                }
                            }
                        }
                        GameObject go = NGUITools.GetChild(m_EquipGrid.gameObject, itemRoot01, m_EquipTag);
                        EquipTag et = CheckAndAddComp<EquipTag>(go);
                        // The first created tag for the slot in CurXiLianStrengthenEquip, or the
                        // first tag at all when it is -1, is initialised as selected and scrolled
                        // into view. IsOnClick then drops to false for the rest.
                        if ((GameManager.gameManager.PlayerDataPool.CurXiLianStrengthenEquip == nComponent || GameManager.gameManager.PlayerDataPool.CurXiLianStrengthenEquip == -1) && IsOnClick == true)
                        {
                            // trueIndex counts created tags across both passes, so positions run
                            // 0, 1, 2 with no gaps for skipped items.
                            et.Init(vEquipList[i], i, IsOnClick, trueIndex++);
                            delayAutoMove(et);
                            IsOnClick = false;
                        }
                        else
                        {
                            et.Init(vEquipList[i], i, IsOnClick, trueIndex++);
                        }
                    }
                }

                // Second pass: the same checks inverted, adding only the items the first pass
                // skipped for low grade.
                for (int i = 0; i < vEquipList.Count; i++)
                {
                    int nComponent = pd.EquipPack.GetEquipComponetByGuId(vEquipList[i].ItemGuid);
                    if (nComponent >= pd.EquipStrengthenLvl.Count)
                    {
                        continue;
                    }
                    Tab_EquipSlotStrengthen tabTemp = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(nComponent * 1000 + pd.EquipStrengthenLvl[nComponent]);
                    if (tabTemp != null)
                    {
                        if (vEquipList[i].GetEquipAttrTab.IsShenZhuang == true)
                        {
                            if (tabTemp.ShenZhuangNeedLevel <= vEquipList[i].GetEquipAttrTab.JieLvl)
                            {
                                continue;
                            }
                            else
                            {
                                GameObject go = NGUITools.GetChild(m_EquipGrid.gameObject, itemRoot01, m_EquipTag);
                                EquipTag et = CheckAndAddComp<EquipTag>(go);
                                if ((GameManager.gameManager.PlayerDataPool.CurXiLianStrengthenEquip == nComponent || GameManager.gameManager.PlayerDataPool.CurXiLianStrengthenEquip == -1) && IsOnClick == true)
                                {
                                    et.Init(vEquipList[i], i, IsOnClick, trueIndex++);
                                    delayAutoMove(et);
                                    IsOnClick = false;
                                }
                                else
                                {
                                    et.Init(vEquipList[i], i, IsOnClick, trueIndex++);
                                }
                            }
                        }
                        else
                        {
                            if (vEquipList[i].GetCommonItemTab.Quality < 5)
                            {
                                if (tabTemp.LowEquipNeedLevel <= vEquipList[i].GetEquipAttrTab.JieLvl)
                                {
                                    continue;
                                }
                                else
                                {
                                    GameObject go = NGUITools.GetChild(m_EquipGrid.gameObject, itemRoot01, m_EquipTag);
                                    EquipTag et = CheckAndAddComp<EquipTag>(go);
                                    if ((pd.CurXiLianStrengthenEquip == nComponent || pd.CurXiLianStrengthenEquip == -1) && IsOnClick == true)
                                    {
                                        et.Init(vEquipList[i], i, IsOnClick, trueIndex++);
                                        delayAutoMove(et);
                                        IsOnClick = false;
                                    }
                                    else
                                    {
                                        et.Init(vEquipList[i], i, IsOnClick, trueIndex++);
                                    }
                                }
                            }
                            else
                            {
                                if (tabTemp.HighEquipNeedLevel <= vEquipList[i].GetEquipAttrTab.JieLvl)
                                {
                                    continue;
                                }
                                else
                                {

                                    GameObject go = NGUITools.GetChild(m_EquipGrid.gameObject, itemRoot01, m_EquipTag);
                                    EquipTag et = CheckAndAddComp<EquipTag>(go);
                                    if ((pd.CurXiLianStrengthenEquip == nComponent || pd.CurXiLianStrengthenEquip == -1) && IsOnClick == true)
                                    {
                                        et.Init(vEquipList[i], i, IsOnClick, trueIndex++);
                                        delayAutoMove(et);
                                        IsOnClick = false;
                                    }
                                    else
                                    {
                                        et.Init(vEquipList[i], i, IsOnClick, trueIndex++);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // After the rebuild, the tag for the selected slot is highlighted, and the grid is
            // repositioned to close gaps left by hidden tags.
            if (vEquipList.Count != 0)
            {
                SetLeftTag(StrengthenPlaceIdQH);
            }
            m_EquipGrid.Reposition();
        }
        else
        {
            // Light refresh: each tag's level is read from the pool by its nEquipType.
            for (int i = 0; i < m_EquipGrid.GetChildList().Count; ++i)
            {
                EquipTag et = CheckAndAddComp<EquipTag>(m_EquipGrid.transform.GetChild(i).gameObject);
                if (et != null)
                {
                    et.nEquipLevel = GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[et.nEquipType];
                    et.StrengthenLevel.text = et.nEquipLevel.ToString();
                    et.UpdateRedPoint();
                }
            }
        }
    }

    /// <summary>
    /// Handler for Event_EquipItemUpdate. It stores the selected item for the strengthen actions
    /// and shows it with the strengthen display flags and no button.
    /// </summary>
    public void UpdateEquipItemQH(CItem vEquipItem)
    {
        EquipItem = vEquipItem;
        EquipItemCtrl.ChangeItem(vEquipItem, m_EquipItemCtrlBitNum);
        EquipItemCtrl.SetBtnOnClickNoneBtn();
    }

    /// <summary>
    /// Hides both attribute rows; UpdateEquipInfoQH shows a row again for each attribute it fills.
    /// </summary>
    public void ClearEquipInfoAttr()
    {
        m_EquipAttrInfo.transform.Find("EquipAllAttr/1").gameObject.SetActive(false);
        m_EquipAttrInfo.transform.Find("EquipAllAttr/2").gameObject.SetActive(false);
    }

    /// <summary>
    /// Loads the current and next rows for the slot, fills the attribute rows, cost type, cost
    /// amount and cost icon, then refreshes the level area. With both rows, each attribute shows
    /// its current and next value. With only the next row, the current value counts as 0. With only
    /// the current row, only the cost is read and no attribute row is shown. With neither row, the
    /// cost and type keep their previous values.
    /// </summary>
    public void UpdateEquipInfoQH(int nEquipType, int nEquipLevel)
    {
        ClearEquipInfoAttr();
        // -1 stands for the currently selected slot at its stored level.
        if (nEquipType == -1)
        {
            nEquipType = StrengthenPlaceIdQH;
            nEquipLevel = GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[nEquipType];
        }

        Tab_EquipSlotStrengthen vEquipSlot = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(1000 * nEquipType + nEquipLevel);
        Tab_EquipSlotStrengthen vEquipSlotNext = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(1000 * nEquipType + nEquipLevel + 1);
        StrengthenPlaceIdQH = nEquipType;
        if (vEquipSlot != null && vEquipSlotNext != null)
        {
            nStrengthenItemId = vEquipSlot.MoneyType;
            nStrengthenItemCount = vEquipSlot.MoneyNum;
            Tab_RoleBaseAttr vRole = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10);
            for (int i = 0; i < vEquipSlot.AttrIDList.Count; ++i)
            {
                int attrnewId = vEquipSlot.AttrIDList[i];
                // AMP_WuqiCmin is shown as EP_Wgng when the role row's AttackType equals
                // AMP_WaigongDmin, and as EP_Ngng otherwise; with no role row the id is left
                // unchanged. The role row id is MenPai / 10 in integer division.
                if(vEquipSlot.AttrIDList[i] == (Int32)Shark.EPropertyType.AMP_WuqiCmin)
                {
                    if(vRole!=null)
                    {
                        if(vRole.AttackType == (int)Shark.EPropertyType.AMP_WaigongDmin)
                        {
                            attrnewId = (Int32)Shark.EPropertyType.EP_Wgng;
                        }
                        else
                        {
                            attrnewId = (Int32)Shark.EPropertyType.EP_Ngng;
                        }
                    }
                }

                Tab_StrDictionary vAttrName = DataInstance<Tab_StrDictionary>.Instance.GetDataById(attrnewId);
                if (vAttrName != null)
                {
                    // Both values pass through GetTeQuanAttrValue for the QiangHua privilege. The
                    // i-th value entry is paired with the i-th attribute id, so the two lists must
                    // line up.
                    int original = Utils.GetTeQuanAttrValue((Shark.EPropertyType)attrnewId, vEquipSlot.AttrValueList[i], EPrivilegeTagType.QiangHua);
                    int later = Utils.GetTeQuanAttrValue((Shark.EPropertyType)attrnewId, vEquipSlotNext.AttrValueList[i], EPrivilegeTagType.QiangHua);

                    // Row names are 1-based, so attribute i goes to row i + 1; ClearEquipInfoAttr
                    // resets only rows 1 and 2.
                    SetEquipAttr(m_EquipAttrInfo.transform.Find("EquipAllAttr/" + (i + 1).ToString()),
                        original,
                        later,
                        vAttrName.StrDictionary);
                }
            }
        }
        else if (vEquipSlot == null && vEquipSlotNext != null)
        {
            nStrengthenItemId = vEquipSlotNext.MoneyType;
            nStrengthenItemCount = vEquipSlotNext.MoneyNum;
            Tab_RoleBaseAttr vRole = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10);
            for (int i = 0; i < vEquipSlotNext.AttrIDList.Count; ++i)
            {
                int attrnewId = vEquipSlotNext.AttrIDList[i];
                if (vEquipSlotNext.AttrIDList[i] == (Int32)Shark.EPropertyType.AMP_WuqiCmin)
                {
                    if (vRole != null)
                    {
                        if (vRole.AttackType == (int)Shark.EPropertyType.AMP_WaigongDmin)
                        {
                            attrnewId = (Int32)Shark.EPropertyType.EP_Wgng;
                        }
                        else
                        {
                            attrnewId = (Int32)Shark.EPropertyType.EP_Ngng;
                        }
                    }
                }

                Tab_StrDictionary vAttrName = DataInstance<Tab_StrDictionary>.Instance.GetDataById(attrnewId);
                if (vAttrName != null)
                {
                    int later = Utils.GetTeQuanAttrValue((Shark.EPropertyType)attrnewId, vEquipSlotNext.AttrValueList[i],EPrivilegeTagType.QiangHua);

                    SetEquipAttr(m_EquipAttrInfo.transform.Find("EquipAllAttr/" + (i + 1).ToString()),
                        0,
                        later,
                        vAttrName.StrDictionary);
                }
            }
        }
        else if (vEquipSlotNext == null && vEquipSlot != null)
        {
            nStrengthenItemId = vEquipSlot.MoneyType;
            nStrengthenItemCount = vEquipSlot.MoneyNum;
        }
        switch (nStrengthenItemId)
        {
            case (int)EMoneyType.Drag:
                nMoneyId = (int)EMoneyId.Right_Bind;
                break;
            case (int)EMoneyType.Gold:
                nMoneyId = (int)EMoneyId.GoldMoney;
                break;
            case (int)EMoneyType.Silver:
                nMoneyId = (int)EMoneyId.Silver;
                break;
        }
        // A temporary item carrying the money id supplies the cost icon.
        CItem Item = new CItem();
        Item.ItemId = nMoneyId;
        UIManager.SetSprite(m_CostIcon, Item.GetIcon());
        long nCurMoneyCount = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(nStrengthenItemId);
        string color;
        // The colour is chosen from the undiscounted cost, before the privilege reduction below.
        if (nCurMoneyCount < nStrengthenItemCount)
        {
            color = Red;
        }
        else
        {
            color = Black;
        }
        if (Utils.IsTeQuanBought(EPrivilegeTagType.QiangHua))
        {
            // Privilege discount: the cost is multiplied by 0.7 and truncated, so about 123456
            // becomes about 86419. The field keeps this reduced value for the later money checks.
            nStrengthenItemCount = (long)(nStrengthenItemCount * 0.7f);
        }
        // Below 100000 the full number is shown. Otherwise it is divided by 10000 in integer
        // division and suffixed with m_Wan, so 175000 shows as 17.
        if (nStrengthenItemCount < 100000)
        {
            NeedNumLavel.text = color + nStrengthenItemCount;
        }
        else
        {
            NeedNumLavel.text = color + nStrengthenItemCount / 10000 + m_Wan;
        }

        UpdateEquipLvl(nEquipType);
    }

    /// <summary>
    /// Each frame, the row for nNowEquipType at its current level is read, and the method stops if
    /// there is none. While a strengthen is active, the bar is shown full when the item's grade is
    /// below the row's requirement; otherwise fOld eases toward fNow. When no strengthen is active,
    /// the bar snaps to nNewExp / ExpNeed.
    /// </summary>
    public override void Update()
    {
        PlayerData pd = GameManager.gameManager.PlayerDataPool;
        Tab_EquipSlotStrengthen tab = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(nNowEquipType * 1000 + pd.EquipStrengthenLvl[nNowEquipType]);
        if (tab == null)
        {
            return;
        }
        if (IsOnclickBtn == true)
        {
            if (tab != null)
            {

                if (EquipItem.GetEquipAttrTab.IsShenZhuang == true)
                {
                    if (tab.ShenZhuangNeedLevel > EquipItem.GetEquipAttrTab.JieLvl)
                    {
                        // A blocked slot gets a full bar. nOldExp = -1 forces the fraction to be
                        // recomputed once the block clears.
                        fOld = 1;
                        nOldExp = -1;
                        UpdateExp(fOld);
                        return;
                    }
                }
                else
                {
                    if (EquipItem.GetCommonItemTab.Quality < 5)
                    {
                        if (tab.LowEquipNeedLevel > EquipItem.GetEquipAttrTab.JieLvl)
                        {
                            fOld = 1;
                            nOldExp = -1;
                            UpdateExp(fOld);
                            return;
                        }
                    }
                    else // 金装
                    {
                        if (tab.HighEquipNeedLevel > EquipItem.GetEquipAttrTab.JieLvl)
                        {
                            fOld = 1;
                            nOldExp = -1;
                            UpdateExp(fOld);
                            return;
                        }
                    }
                }
            }

            // New target example: with ExpNeed 100, old 30 and new 80 give fOld 0.3 and fNow 0.8.
            // After a level-up the new exp is lower, for example old 90 and new 20, so fNow
            // becomes 1 and the bar fills first.
            if (nOldExp != nNewExp)
            {
                fOld = (float)nOldExp / (float)tab.ExpNeed;
                fNow = (float)nNewExp / (float)tab.ExpNeed;
                nOldExp = nNewExp;
                if (fOld > fNow)
                {
                    fNow = 1;
                }
            }

            if (fOld < fNow)
            {
                // The bar moves 0.5 per second, so 0.3 to 0.8 takes one second. The clamp is
                // skipped when the target is 1, so fOld can pass 1 and trigger the wrap below.
                fOld += Time.deltaTime * 0.5f;
                if (fNow != 1 && fOld > fNow) fOld = fNow;
                UpdateExp(fOld);
            }
            // Wrap: the bar restarts from 0 and aims at the remaining exp, for example 20 / 100 =
            // 0.2.
            if (fOld >= 1)
            {
                fNow = (float)nNewExp / (float)tab.ExpNeed;
                fOld = 0;
                UpdateExp(fOld);
            }
        }
        else
        {
            // Idle state: the bar jumps straight to the stored exp, so 40 of 200 draws 0.2.
            // nOldExp is synced, so the next strengthen animates from there.
            fOld = (float)nNewExp / (float)tab.ExpNeed;
            fNow = fOld;
            nOldExp = nNewExp;
            UpdateExp(fOld);
        }
    }

    /// <summary>
    /// Writes the fraction straight to the bar. Callers keep it in 0..1, except the brief value
    /// above 1 drawn just before the wrap resets it.
    /// </summary>
    public void UpdateExp(float nExp)
    {
        UIProgressBar.value = nExp;
    }

    /// <summary>
    /// Fills one attribute row. NewAttr shows the current value and the gain, so old 120 and new
    /// 150 produce 120 followed by +30. OldAttr shows the current value alone, and both name labels
    /// get the name and a colon.
    /// </summary>
    void SetEquipAttr(Transform vLabel, int nOldAttr, int nNewAttr, string vAttrName)
    {
        // A two-character name gets two characters inserted between its letters inside a fully
        // transparent NGUI colour tag. The name then takes the width of four characters while
        // showing two.
        if (vAttrName.Length == 2)
        {
            vAttrName = vAttrName[0] + "[00000000]哈哈[-]" + vAttrName[1];
        }
        vLabel.gameObject.SetActive(true);
        string strTemp = string.Format("[FBFFFF]{0}[-]  [34BA45]+{1}[-]", nOldAttr, nNewAttr - nOldAttr);
        UIManager.SetLabel(vLabel.Find("NewAttr").GetComponent<UILabel>(), strTemp);
        UIManager.SetLabel(vLabel.Find("AttrName").GetComponent<UILabel>(), vAttrName + ":");
        UIManager.SetLabel(vLabel.Find("OldAttr").GetComponent<UILabel>(), nOldAttr.ToString());
        UIManager.SetLabel(vLabel.Find("AttrName2").GetComponent<UILabel>(), vAttrName + ":");
    }

    /// <summary>
    /// Handler for Event_EquipLeftUpdate and the last step of a sorted rebuild. It activates the
    /// tag whose nEquipType equals nMark, scrolls it into view and deactivates every other tag.
    /// </summary>
    public void SetLeftTag(int nMark)
    {
        List<Transform> childs = m_EquipGrid.GetChildList();
        int len = childs.Count;
        for (int i = 0; i < len; i++)
        {
            EquipTag et = CheckAndAddComp<EquipTag>(childs[i].gameObject);
            if (et.nEquipType == nMark)
            {
                et.SetActiveBtn();
                delayAutoMove(et);
            }
            else
            {
                et.SetInActiveBtn();
            }
        }
    }

    /// <summary>
    /// Fills the level labels, bar text and max-level marker for slot nMark, and sets nNowEquipType
    /// and nNewExp for Update. When the worn item's grade is below the requirement of the slot's
    /// current row, the slot is shown at its cap. In that case the next-level label repeats the
    /// current level, the bar is full, and clicking the icon calls OnClickEquipIcon instead of
    /// OnClickEquipIconNext.
    /// </summary>
    public void UpdateEquipLvl(int nMark)
    {
        nNowEquipType = nMark;
        PlayerData pd = GameManager.gameManager.PlayerDataPool;
        m_EquipLvlLabel.text = pd.EquipStrengthenLvl[nMark].ToString() + Utils.Ji;
        NextEquipLevel.text = (pd.EquipStrengthenLvl[nMark] + 1).ToString() + Utils.Ji;

        Tab_EquipSlotStrengthen tab = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(nMark * 1000 + pd.EquipStrengthenLvl[nMark]);
        if (tab == null) // 当前装备位没有
        {
            EquipMax.SetActive(false);
            EquipAttr.SetActive(true);
            m_JianTouSp.SetActive(true);
            m_LvlObj.SetActive(true);
            // No row for the current level: the fill child is hidden and the bar text reads 0/0.
            UIProgressBar.transform.GetChild(0).gameObject.SetActive(false);
            BarLabel.text = "[FBFFFF]0/[-][B8D7FF]0[-]";
            ShowEquip.transform.Find("YunSprite").gameObject.SetActive(false);
        }
        else
        {
            Tab_EquipSlotStrengthen tabNext = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(nMark * 1000 + pd.EquipStrengthenLvl[nMark]);
            // Only the first worn item in slot nMark decides the display, and the loop breaks
            // after it. With no such item, the bar text keeps its previous value.
            for (int i = 0; i < vEquipList.Count; i++)
            {
                bool IsThisComponent = false;
                if (pd.EquipPack.GetEquipComponetByGuId(vEquipList[i].ItemGuid) == nMark)
                {

                    if (tabNext != null)
                    {
                        if (vEquipList[i].GetEquipAttrTab.IsShenZhuang == true)
                        {
                            if (tabNext.ShenZhuangNeedLevel > vEquipList[i].GetEquipAttrTab.JieLvl)
                            {
                                IsThisComponent = true;
                            }
                        }
                        else
                        {
                            if (vEquipList[i].GetCommonItemTab.Quality < 5)
                            {
                                if (tabNext.LowEquipNeedLevel > vEquipList[i].GetEquipAttrTab.JieLvl)
                                {
                                    IsThisComponent = true;
                                }
                            }
                            else // 金装
                            {
                                if (tabNext.HighEquipNeedLevel > vEquipList[i].GetEquipAttrTab.JieLvl)
                                {
                                    IsThisComponent = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        IsThisComponent = true;
                    }
                    if (IsThisComponent == true)
                    {
                        NextEquipLevel.text = pd.EquipStrengthenLvl[nMark].ToString() + Utils.Ji;
                        UIProgressBar.value = 1;
                        UIProgressBar.transform.GetChild(0).gameObject.SetActive(true);
                        BarLabel.text = StrDictionary.GetClientDictionaryString(2003252, pd.EquipStrengthenExp[nMark]);
                        EquipMax.SetActive(true);
                        EquipAttr.SetActive(false);
                        m_JianTouSp.SetActive(false);
                        m_LvlObj.SetActive(false);
                        // At the cap the animation target is the full ExpNeed, so Update draws a
                        // full bar.
                        nNewExp = tab.ExpNeed;
                        UIEventListener.Get(ShowEquip).onClick = OnClickEquipIcon;
                    }
                    else
                    {
                        ShowEquip.transform.Find("YunSprite").gameObject.SetActive(false);
                        EquipMax.SetActive(false);
                        EquipAttr.SetActive(true);
                        m_JianTouSp.SetActive(true);
                        m_LvlObj.SetActive(true);
                        StringBuilder sb = MyStrBuilder.Get();
                        sb.Append("[FBFFFF]");
                        sb.Append(pd.EquipStrengthenExp[nMark]);
                        sb.Append("/[-][B8D7FF]");
                        sb.Append(tab.ExpNeed);
                        sb.Append("[-]");
                        string str = sb.ToString();
                        MyStrBuilder.Recycle(sb);
                        BarLabel.text = str;
                        // The fill child is hidden at zero progress, for example exp 0 of 500, and
                        // shown for any positive exp.
                        float per = (float)pd.EquipStrengthenExp[nMark] / (float)tab.ExpNeed;
                        if (per == 0)
                        {
                            UIProgressBar.transform.GetChild(0).gameObject.SetActive(false);
                        }
                        else
                        {
                            UIProgressBar.transform.GetChild(0).gameObject.SetActive(true);
                        }
                        nNewExp = pd.EquipStrengthenExp[nMark];
                        UIEventListener.Get(ShowEquip).onClick = OnClickEquipIconNext;
                    }
                    break;
                }
            }
        }

        // The exp effect shows whenever the slot has stored exp, whichever branch ran above.
        if (pd.EquipStrengthenExp[nMark] == 0)
        {
            Effect.SetActive(false);
        }
        else
        {
            Effect.SetActive(true);
        }
    }

    //强化按钮
    public void OnClickStrengthenQH()
    {
        // Single strengthen: refreshes EquipItem, marks the bar as animating, then checks the
        // discounted nStrengthenItemCount against money. Short money opens the money tip at a
        // fixed position and leaves the flags set. The click is refused with tip 2150 and idle
        // buttons when the slot lacks a current or next row, the item lacks a common row, or the
        // grade is below the row's requirement. Otherwise one request for StrengthenPlaceIdQH is
        // sent.
        UpdateEquipItem();

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        IsOnclickStrengthenBtn = true;
        IsOnclickBtn = true;
        if (nStrengthenItemCount > GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(nStrengthenItemId))
        {
            Vector3 vv = new Vector3(354, -301, 0);
            Singleton<TipsManager>.Instance.ShowCommonItemTips(vMoneyItemCtrl, false, vv);
            return;
        }
        else
        {
            // Equipment and common rows are looked up by ItemId; a missing equipment row ends the
            // click silently.
            Tab_EquipAttr vEquip = DataInstance<Tab_EquipAttr>.Instance.GetDataById(EquipItem.ItemId);
            Tab_CommonItem tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(EquipItem.ItemId);
            if (vEquip == null)
            {
                return;
            }
            // The row check uses the slot EquipPack reports for the item, while the request below
            // sends StrengthenPlaceIdQH.
            int nComponent = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(EquipItem.ItemGuid);
            int lv = GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[nComponent];
            Tab_EquipSlotStrengthen tabSlot = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(nComponent * 1000 + lv);
            bool needLevelUp = false;
            if (tabSlot == null || tabItem == null || DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(nComponent * 1000 + lv + 1) == null) //插槽没有或品质没有
            {
                needLevelUp = true;
            }
            else
            {
                if (vEquip.IsShenZhuang == true)
                {
                    if (tabSlot.ShenZhuangNeedLevel > vEquip.JieLvl)
                    {
                        needLevelUp = true;
                    }
                }
                else
                {
                    if (tabItem.Quality < 5)
                    {
                        if (tabSlot.LowEquipNeedLevel > vEquip.JieLvl)
                        {
                            needLevelUp = true;
                        }
                    }
                    else // 金装
                    {
                        if (tabSlot.HighEquipNeedLevel > vEquip.JieLvl)
                        {
                            needLevelUp = true;
                        }
                    }
                }

            }
            if (needLevelUp)
            {
                IsOnclickBtn = false;
                IsOnclickStrengthenBtn = false;
                StrengthenBtnActive.SetActive(true);
                StrengthenBtnUnActive.SetActive(false);
                StrengthenAuto.SetActive(true);
                StrengthenCanel.SetActive(false);

                m_quickStrengthenAllBtn.SetActive(true);
                m_quickStrengthenAllBtnUnActive.SetActive(false);
                MessageTipManager.ShowTips(2150);
                return;
            }

            CG_StrengthenEquipQH_Ask msg = new CG_StrengthenEquipQH_Ask();
            msg.EquipComponent = StrengthenPlaceIdQH;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    /// <summary>
    /// Re-reads the worn list and replaces EquipItem with the current object for the same place, so
    /// later checks see fresh data. For Component 8 it matches on the slot EquipPack reports for
    /// each item's guid. For other components, the first item with the same Component wins. With no
    /// match, EquipItem is left as it was.
    /// </summary>
    private void UpdateEquipItem()
    {
        vEquipList = GetOnEquipList();
        int comType = EquipItem.GetEquipAttrTab.Component;
        for (int i = 0; i < vEquipList.Count; i++)
        {
            if(comType == 8)
            {
                int na = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vEquipList[i].ItemGuid);
                int nb = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(EquipItem.ItemGuid);
                if (na == nb)
                {
                    EquipItem = vEquipList[i];
                    break;
                }
            }
            else
            {
                if (vEquipList[i].GetEquipAttrTab.Component == comType)
                {
                    EquipItem = vEquipList[i];
                    break;
                }
            }
        }
    }

    //强化按钮
    public void OnClickStrengthenAllQH()
    {
        // Auto strengthen runs the same refresh and grade checks as the single button. Its money
        // check uses the current row's MoneyType and MoneyNum without the discount. With enough
        // money, the buttons switch to the running state first. The timer starts in both cases,
        // and each StrengthenEquip tick then applies its own check against the discounted cost.
        UpdateEquipItem();

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);


        Tab_EquipAttr vEquip = DataInstance<Tab_EquipAttr>.Instance.GetDataById(EquipItem.ItemId);
        Tab_CommonItem tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(EquipItem.ItemId);
        if (vEquip == null)
        {
            return;
        }
        int nComponent = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(EquipItem.ItemGuid);
        int lv = GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[nComponent];
        Tab_EquipSlotStrengthen tabSlot = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(nComponent * 1000 + lv);
        bool needLevelUp = false;
        if (tabSlot == null || tabItem == null || DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(nComponent * 1000 + lv + 1) == null) //插槽没有或品质没有
        {
            needLevelUp = true;
        }
        else
        {
            if (vEquip.IsShenZhuang == true)
            {
                if (tabSlot.ShenZhuangNeedLevel > vEquip.JieLvl)
                {
                    needLevelUp = true;
                }
            }
            else
            {
                if (tabItem.Quality < 5)
                {
                    if (tabSlot.LowEquipNeedLevel > vEquip.JieLvl)
                    {
                        needLevelUp = true;
                    }
                }
                else // 金装
                {
                    if (tabSlot.HighEquipNeedLevel > vEquip.JieLvl)
                    {
                        needLevelUp = true;
                    }
                }
            }

        }
        // On refusal, both buttons return to idle and tip 2150 is shown, so no auto run starts for
        // a blocked slot.
        if (needLevelUp)
        {
            IsOnclickBtn = false;
            IsOnclickStrengthenBtn = false;
            StrengthenBtnActive.SetActive(true);
            StrengthenBtnUnActive.SetActive(false);
            StrengthenAuto.SetActive(true);
            StrengthenCanel.SetActive(false);

            m_quickStrengthenAllBtn.SetActive(true);
            m_quickStrengthenAllBtnUnActive.SetActive(false);
            MessageTipManager.ShowTips(2150);
            return;
        }

        long curMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(tabSlot.MoneyType);
        if (curMoney < tabSlot.MoneyNum)
        {
            AddAndProcessCoroutine( StartStrengthenAuto());
        }
        else
        {
            IsOnclickBtn = true;
            IsOnclickStrengthenBtn = false;
            StrengthenBtnActive.SetActive(false);
            StrengthenBtnUnActive.SetActive(true);
            StrengthenAuto.SetActive(false);
            StrengthenCanel.SetActive(true);

            m_quickStrengthenAllBtn.SetActive(true);
            m_quickStrengthenAllBtnUnActive.SetActive(false);
            AddAndProcessCoroutine(StartStrengthenAuto());
        }
    }

    /// <summary>
    /// Yields once, then creates a timer that calls StrengthenEquip, passing 0.2 as its interval
    /// and -1 as its count. The id is stored in timerId so cancelling can remove the timer.
    /// </summary>
    public IEnumerator StartStrengthenAuto()
    {
        yield return new WaitForSeconds(0.0f);
        timerId = CreateAndAddTimer(0.0f, 0.2f, -1, false, StrengthenEquip);
    }

    /// <summary>
    /// Quick strengthen of all slots, blocked with a tip before the configured open day. When
    /// CanQuickStrengthen passes, it plays a sound, restarts the success effect by toggling its
    /// root off and on, and sends the request with EquipComponent -1 after 1.5 seconds. Otherwise
    /// it sends the same request at once with the plain click sound.
    /// </summary>
    private void OnClickQuickStrengthenAllBtn()
    {
        if(!IsSecondDay())
        {
            MessageTipManager.ShowTips("开服第二天开启");
            return;
        }

        if (CanQuickStrengthen())
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22048, 1.0f);
            m_strengthenSuccessEffectRoot.SetActive(false);
            m_strengthenSuccessEffectRoot.SetActive(true);

            AddAndProcessCoroutine(StengthenAskWaitForSecond());

        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
            CG_StrengthenEquipQH_Ask msg = new CG_StrengthenEquipQH_Ask();
            msg.EquipComponent = -1;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    /// <summary>
    /// Sends only after 1.5 seconds, so the success effect starts before the request goes out.
    /// </summary>
    private IEnumerator StengthenAskWaitForSecond()
    {
        yield return new WaitForSeconds(1.5f);
        CG_StrengthenEquipQH_Ask vMsg = new CG_StrengthenEquipQH_Ask();
        vMsg.EquipComponent = -1;
        NetworkSystem.Instance.SendMessage(vMsg);
    }

    /// <summary>
    /// Takes the server open date cut to midnight, adds the day count from client config row 18010,
    /// and compares the result with the current time from ServerTimeHelper. With Param 1, it turns
    /// true from midnight of the day after opening. With no config row it returns false.
    /// </summary>
    private bool IsSecondDay()
    {
        DateTime serverDateTime = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year,
            GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
        DateTime localDateTime = ServerTimeHelper.GetCurDateTime();

        Tab_ClientConfig tab = DataInstance<Tab_ClientConfig>.Instance.GetDataById(18010);
        if (tab != null)
        {
            return serverDateTime.AddDays(tab.Param) <= localDateTime;
        }
        return false;
    }

    /// <summary>
    /// Money of the current row's type below the next row's MoneyNum gives tip 2149 and false. A
    /// grade below the next row's requirement gives tip 2158 and false. Otherwise the result is
    /// true. Quality is taken from the selected EquipItem for every tag, and with no qualifying tag
    /// the result is false with no tip.
    /// </summary>
    private bool CanQuickStrengthen()
    {
        bool canQuickStrengthReturn = false;
        // A slot at its top level is passed over; every other branch breaks, so the first tag
        // with a next level decides the result.
        for (int i = 0; i < m_EquipGrid.GetChildList().Count; i++)
        {
            Tab_CommonItem tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(EquipItem.ItemId);
            EquipTag et = CheckAndAddComp<EquipTag>(m_EquipGrid.GetChildList()[i].gameObject);
            int nComponent = et.nEquipType;
            int lv = GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[nComponent];
            Tab_EquipSlotStrengthen tabSlot = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(1000 * nComponent + lv);
            Tab_EquipSlotStrengthen tabSlotNext = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(1000 * nComponent + lv + 1);
            if (tabSlot == null || tabSlotNext == null)
            {
                continue;
            }
            long curMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(tabSlot.MoneyType);
            if (curMoney >= tabSlotNext.MoneyNum)
            {
                if (tabItem.Quality < 5)
                {
                    if (tabSlotNext.LowEquipNeedLevel > et.vItemCtrl.GetEquipAttrTab.JieLvl)
                    {
                        canQuickStrengthReturn = false;
                        MessageTipManager.ShowTips(2158);
                        break;
                    }
                    else
                    {
                        canQuickStrengthReturn = true;
                        break;
                    }
                }
                else // 金装
                {
                    if (tabSlotNext.HighEquipNeedLevel > et.vItemCtrl.GetEquipAttrTab.JieLvl)
                    {
                        canQuickStrengthReturn = false;
                        MessageTipManager.ShowTips(2158);
                        break;
                    }
                    else
                    {
                        canQuickStrengthReturn = true;
                        break;
                    }
                }
            }
            else
            {
                MessageTipManager.ShowTips(2149);
                canQuickStrengthReturn = false;
                break;
            }
        }

        return canQuickStrengthReturn;
    }

    /// <summary>
    /// Returns true as soon as any worn item's grade reaches the requirement of its slot's current
    /// row, using LowEquipNeedLevel below quality 5 and HighEquipNeedLevel otherwise. Slots without
    /// a row are skipped.
    /// </summary>
    private bool GetIsContainNoMaxLevel()
    {
        int len = vEquipList.Count;
        for (int i = 0; i < len; i++)
        {
            int nComponent = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vEquipList[i].ItemGuid);
            Tab_EquipSlotStrengthen tabSlot = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(nComponent * 1000 + GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[nComponent]);
            if (tabSlot != null)
            {
                if (vEquipList[i].GetCommonItemTab.Quality < 5)
                {
                    if (vEquipList[i].GetEquipAttrTab.JieLvl >= tabSlot.LowEquipNeedLevel)
                    {
                        return true;
                    }
                }
                else // 金装
                {
                    if (vEquipList[i].GetEquipAttrTab.JieLvl >= tabSlot.HighEquipNeedLevel)
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Returns a new list holding every item from EquipPack, sorted with EquipItemCompare; an empty
    /// or null pack gives an empty list.
    /// </summary>
    private List<CItem> GetOnEquipList()
    {
        List<CItem> CanStrengthenList = new List<CItem>();
        List<CItem> CantStrengthenList = new List<CItem>();

        List<CItem> EquipList = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
        if (EquipList != null && EquipList.Count != 0)
        {
            int len = EquipList.Count;
            for (int i = 0; i < len; i++)
            {
                CItem vItem = EquipList[i];
                CanStrengthenList.Add(vItem);
            }
        }

        if (CanStrengthenList != null && CanStrengthenList.Count != 0)
        {
            CanStrengthenList.Sort((CItem x, CItem y) =>
            {
                return EquipItemCompare(x, y);
            });
        }

        if (CantStrengthenList != null && CantStrengthenList.Count != 0)
        {
            CantStrengthenList.Sort((CItem x, CItem y) =>
            {
                return EquipItemCompare(x, y);
            });

            CanStrengthenList.AddRange(CantStrengthenList);
        }

        return CanStrengthenList;
    }

    /// <summary>
    /// Same as GetOnEquipList, but sorted with EquipItemCompareBuyQuickStrengthen.
    /// </summary>
    private List<CItem> GetOnQuickStrengthenEquipList()
    {
        List<CItem> CanStrengthenList = new List<CItem>();
        List<CItem> CantStrengthenList = new List<CItem>();

        List<CItem> EquipList = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
        if (EquipList != null && EquipList.Count != 0)
        {
            int len = EquipList.Count;
            for (int i = 0; i < len; i++)
            {
                CItem vItem = EquipList[i];
                CanStrengthenList.Add(vItem);
            }
        }

        if (CanStrengthenList != null && CanStrengthenList.Count != 0)
        {
            CanStrengthenList.Sort((CItem x, CItem y) =>
            {
                return EquipItemCompareBuyQuickStrengthen(x, y);
            });
        }

        if (CantStrengthenList != null && CantStrengthenList.Count != 0)
        {
            CantStrengthenList.Sort((CItem x, CItem y) =>
            {
                return EquipItemCompareBuyQuickStrengthen(x, y);
            });

            CanStrengthenList.AddRange(CantStrengthenList);
        }

        return CanStrengthenList;
    }
    /// <summary>
    /// Orders by ascending strengthen level of the item's Component, then ascending JieLvl,
    /// ascending quality and ascending Component, so the least-strengthened item comes first.
    /// Levels 3 and 5 give -2, placing the level-3 item first. EquipStrengthenLvl is indexed by the
    /// item's Component here, not by its EquipPack slot.
    /// </summary>
    public int EquipItemCompareBuyQuickStrengthen(CItem x, CItem y)
    {
        if (EquipStrengthenLvl[x.GetEquipAttrTab.Component] == EquipStrengthenLvl[y.GetEquipAttrTab.Component])
        {
            if (x.GetEquipAttrTab.JieLvl == y.GetEquipAttrTab.JieLvl)
            {
                if (x.GetCommonItemTab.Quality == y.GetCommonItemTab.Quality)
                {
                    return x.GetEquipAttrTab.Component - y.GetEquipAttrTab.Component;
                }
                return x.GetCommonItemTab.Quality - y.GetCommonItemTab.Quality;
            }
            return x.GetEquipAttrTab.JieLvl - y.GetEquipAttrTab.JieLvl;
        }
        return EquipStrengthenLvl[x.GetEquipAttrTab.Component] - EquipStrengthenLvl[y.GetEquipAttrTab.Component];
    }

    /// <summary>
    /// Higher quality sorts first, then lower Component. Qualities 5 and 4 give 4 - 5 = -1, so the
    /// quality-5 item sorts first; equal qualities fall back to Component.
    /// </summary>
    public int EquipItemCompare(CItem x, CItem y)
    {
        if (x.GetCommonItemTab.Quality == y.GetCommonItemTab.Quality)
        {
            return x.GetEquipAttrTab.Component - y.GetEquipAttrTab.Component;
        }
        return y.GetCommonItemTab.Quality - x.GetCommonItemTab.Quality;
    }

    /// <summary>
    /// Handler for Event_EquipQHSuccess. A quick-strengthen result re-enables the quick button and,
    /// on a level-up, plays only the exp-bar effect. Any other result matters only for the selected
    /// slot. A level-up there plays the upgrade effect, which includes the exp effect; otherwise
    /// the strengthen effect plays. The button effect is added when the last action was the single
    /// button.
    /// </summary>
    public void AllSetEffect(int nComponent, bool IsUpGrade,bool isOnQuickStrengthen)
    {
        if(isOnQuickStrengthen)
        {
            m_quickStrengthenBtn.enabled = true;

            if (IsUpGrade)
            {
                SetExpLevelUpEffect();
            }
        }
        else
        {
            if (StrengthenPlaceIdQH == nComponent)
            {
                if (IsUpGrade)
                {
                    SetUpGradeEffect();
                }
                else
                {
                    SetStrengthenEffect();
                }

                if (IsOnclickStrengthenBtn)
                {
                    SetOneBtnEffect();
                }
            }
        }
    }

    /// <summary>
    /// Records a group name once, so DeleteEffectByGroupName removes each group a single time.
    /// </summary>
    public void AddEffectByGroupName(string name)
    {
        if (!effectList.Contains(name))
        {
            effectList.Add(name);
        }
    }

    /// <summary>
    /// Removes every recorded group from EffectManager, then forgets the names.
    /// </summary>
    public void DeleteEffectByGroupName()
    {
        for (int i = 0; i < effectList.Count; i++)
        {
            EffectManager.Instance.RemoveByGroupName(effectList[i]);
        }
        effectList.Clear();
    }

    /// <summary>
    /// Plays the upgrade effect on the item icon with its sound, then the exp-bar effect with its
    /// own sound.
    /// </summary>
    public void SetUpGradeEffect()
    {
        GameObject go = ShowEquip.transform.Find("SuccessEffect").gameObject;
        if (go != null)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_QHCG_01", go, 0, "BG_UI_QHTop", 1000);
            AddEffectByGroupName("BG_UI_QHTop");
            GameManager.gameManager.SoundManager.PlaySoundEffect(22036, 1.0f);
        }

        SetExpLevelUpEffect();
    }

    /// <summary>
    /// Shares the BG_UI_QHTop group with the icon effects, so one removal clears them together.
    /// </summary>
    private void SetExpLevelUpEffect()
    {
        GameObject expGo = EquipExp.transform.Find("SuccessEffect").gameObject;
        if (expGo != null)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jindutiao_02", expGo, 0, "BG_UI_QHTop", 1000);
            AddEffectByGroupName("BG_UI_QHTop");
            GameManager.gameManager.SoundManager.PlaySoundEffect(22035, 1.0f);
        }
    }

    public void SetStrengthenEffect()
    {
        GameObject go = ShowEquip.transform.Find("SuccessEffect").gameObject;
        if (go != null)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_QHCG_02", go, 0, "BG_UI_QHTop", 1000);
            AddEffectByGroupName("BG_UI_QHTop");

            GameManager.gameManager.SoundManager.PlaySoundEffect(22035, 1.0f);
        }
    }

    /// <summary>
    /// The button effect uses its own BG_UI_QHBtn group.
    /// </summary>
    public void SetOneBtnEffect()
    {
        GameObject go = StrengthenOneBtn.transform.Find("SuccessEffect").gameObject;
        if (go != null)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jinengshengji_anniu", go, 0, "BG_UI_QHBtn", 1000);
            AddEffectByGroupName("BG_UI_QHBtn");
        }
    }

    /// <summary>
    /// Plays the attribute effect only on attribute rows that are shown, grouping both under
    /// BG_UI_QHAttr.
    /// </summary>
    public void SetAttrInfoEffect()
    {
        if (EquipAttr1.activeSelf)
        {
            GameObject go = EquipAttr1.transform.Find("SuccessEffect").gameObject;
            if (go != null)
            {
                EffectManager.Instance.CreateEffect("UIEffect/BG_UI_zhuangbeiqianghua02", go, 0, "BG_UI_QHAttr", 1000);
                AddEffectByGroupName("BG_UI_QHAttr");
            }
        }
        if (EquipAttr2.activeSelf)
        {
            GameObject go = EquipAttr2.transform.Find("SuccessEffect").gameObject;
            if (go != null)
            {
                EffectManager.Instance.CreateEffect("UIEffect/BG_UI_zhuangbeiqianghua02", go, 0, "BG_UI_QHAttr", 1000);
                AddEffectByGroupName("BG_UI_QHAttr");
            }
        }
    }

    /// <summary>
    /// Opens the equipment tip beside the clicked widget. The position is converted to the first
    /// UIRoot's local space, and a widget in the right half (x &gt; 0) keeps the tip unflipped. The
    /// offset adds half the width minus 86 and half the height plus 3.5, so a 100 by 100 widget
    /// moves by -36 and +53.5.
    /// </summary>
    public void OnClickEquipIconNext(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        Vector3 v3 = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        bool vFlip = true;
        if (v3.x > 0)
        {
            vFlip = false;
        }

        v3.x += (go.GetComponent<UIWidget>().width / 2 - 86);
        v3.y += (go.GetComponent<UIWidget>().height / 2 + 3.5f);
        Singleton<TipsManager>.Instance.ShowCommonEquipTips(v3, vFlip, EquipItem, false, null);
    }
    /// <summary>
    /// Same positioning and tip as OnClickEquipIconNext; UpdateEquipLvl assigns this one when the
    /// slot is shown at its cap.
    /// </summary>
    public void OnClickEquipIcon(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        Vector3 v3 = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        bool vFlip = true;
        if (v3.x > 0)
        {
            vFlip = false;
        }

        v3.x += (go.GetComponent<UIWidget>().width / 2 - 86);
        v3.y += (go.GetComponent<UIWidget>().height / 2 + 3.5f);
        Singleton<TipsManager>.Instance.ShowCommonEquipTips(v3, vFlip, EquipItem, false, null);
    }

    /// <summary>
    /// Stops any auto run. It clears the animating flag so Update snaps the bar, restores the idle
    /// button states and removes the timer. The sound plays only when requested, so the cancel from
    /// OnDisable is silent.
    /// </summary>
    public void OnClickCanleStrengthen(bool isPlayCancleSound)
    {
        if(isPlayCancleSound)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        }
        IsOnclickBtn = false;
        StrengthenBtnActive.SetActive(true);
        StrengthenBtnUnActive.SetActive(false);
        StrengthenCanel.SetActive(false);
        StrengthenAuto.SetActive(true);

        m_quickStrengthenAllBtn.SetActive(true);
        m_quickStrengthenAllBtnUnActive.SetActive(false);
        StrengthenAutoCanel();
    }

    public void StrengthenAutoCanel()
    {
        RemoveTimer(timerId);
    }

    /// <summary>
    /// Timer callback for auto strengthen. Each tick compares the discounted cost with current
    /// money of the stored type. When money is short, the run stops with tip 2149; otherwise one
    /// request for StrengthenPlaceIdQH is sent. The argument is not read.
    /// </summary>
    public void StrengthenEquip(object  o)
    {
        if (nStrengthenItemCount > GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(nStrengthenItemId))
        {
            MessageTipManager.ShowTips(2149);
            OnClickCanleStrengthen(false);
        }
        else
        {
            CG_StrengthenEquipQH_Ask msg = new CG_StrengthenEquipQH_Ask();
            msg.EquipComponent = StrengthenPlaceIdQH;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }
    #endregion
    #region delayAuto
    /// <summary>
    /// Scrolls the list so the tag's row sits inside the clip area, moving only when the row falls
    /// outside it. With cellHeight 100 and clipOffset.y 0, nIndex 6 gives dy 600, which is above
    /// 454, so clipOffset.y becomes -146 and local y becomes 136. With clipOffset.y -300, nIndex 2
    /// gives dy -100, so clipOffset.y becomes -200 and local y 190. Both branches keep clipOffset.y
    /// plus local y at -10.
    /// </summary>
    void delayAutoMove(EquipTag item)
    {
        float dy = item.nIndex * m_EquipGrid.cellHeight + m_EquipScrollView.GetComponent<UIPanel>().clipOffset.y;
        if (dy > 554 - m_EquipGrid.cellHeight)
        {
            m_EquipScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0, 554 - m_EquipGrid.cellHeight - item.nIndex * m_EquipGrid.cellHeight);
            m_EquipScrollView.transform.localPosition = new Vector3(0, item.nIndex * m_EquipGrid.cellHeight + m_EquipGrid.cellHeight - 564, 0);
        }
        else if (dy < 0)
        {
            m_EquipScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0, -item.nIndex * m_EquipGrid.cellHeight);
            m_EquipScrollView.transform.localPosition = new Vector3(0, item.nIndex * m_EquipGrid.cellHeight - 10, 0);
        }
    }
    #endregion

    private string effectName = "";
    #region 隐藏特效绑定面板
    /// <summary>
    /// Handler for Event_ChangeShader: hides the max-level effect object if it is showing.
    /// </summary>
    void HideEffectPanel()
    {
        if (m_MaxLevelEffect.gameObject != null)
            if (m_MaxLevelEffect.gameObject.activeSelf)
                m_MaxLevelEffect.gameObject.SetActive(false);


    }
    #endregion

    /// <summary>
    /// Takes the first gift row with Type 13 and reads the mission data counter of the first RMB
    /// entry in its RmbIdList. Dictionary text 40000032 is shown when the counter is above 0, and
    /// 40000031 otherwise. Without either row, the label and button are left unchanged. The
    /// privilege button shows only while the server level lies within WorldLvList[0] to
    /// WorldLvList[1], both ends included.
    /// </summary>
    private void CheckPrivilege()
    {
        Tab_IapGift2 tabIapGift2 = null;
        //  判断特权是否买过
        List<Tab_IapGift2> tabIapGift2List = DataInstance<Tab_IapGift2>.Instance.ListData;
        for (int i = 0; i < tabIapGift2List.Count; i++)
        {
            Tab_IapGift2 tabIapGift2Temp = tabIapGift2List[i];
            if (tabIapGift2Temp.Type == 13)
            {
                tabIapGift2 = tabIapGift2Temp;
                break;
            }
        }

        if (tabIapGift2 == null)
            return;

        Tab_RMB tabRMB = DataInstance<Tab_RMB>.Instance.GetDataById(tabIapGift2.RmbIdList[0]);
        if(tabRMB==null)
        {
            return;
        }

        int count = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tabRMB.MDId);
        if(count>0)
        {
            m_PrivilegeStateLabel.text = StrDictionary.GetClientDictionaryString(40000032);
        }
        else
        {
            m_PrivilegeStateLabel.text = StrDictionary.GetClientDictionaryString(40000031);
        }

        int playerLevel = GameManager.gameManager.PlayerDataPool.ServerLevel;
        GetAttrList().m_lstUIButton[4].gameObject.SetActive(playerLevel >= tabIapGift2.WorldLvList[0] && playerLevel <= tabIapGift2.WorldLvList[1]);
    }

    /// <summary>
    /// Caches the value 1 for the privilege window, then opens it.
    /// </summary>
    private void OnClickPrivilege()
    {
        UIManager.AddCacheUIInfoToUI((int)UIWindowName.WN_TESQUAN_WINDOW, 1);
        UIManager.ShowUI((int)UIWindowName.WN_TESQUAN_WINDOW);
    }
}
