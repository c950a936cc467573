/*
 * Runs a lucky-roll wheel panel with eight prize slots, ticket counters, a countdown label and a
 * side list of mission rewards. The draw buttons only send a request to the server. Results come
 * back through the StartOneRoll and StartTenRoll events, which start rotation tweens on the wheel.
 * The tween finish callbacks ClearSlowRoll and OnFinishTenRoll highlight the result or open the
 * show panel, then OnRollFinish restores the buttons. The handlers share NowIndex, nCount, bShow,
 * m_OneRoll and m_TenRoll, and StopRollAndClear resets all of them. Awake calls InitInspector
 * before OnEnable because the effects created there attach to objects that InitInspector binds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Common;
using Games;
using Games.Item;
using Games.Scene;
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using Games.Mission;

public class LuckyRollPanelLogicNew : ComponentBase
{
    /// <summary>
    /// Slot controls indexed by RollId; only ids 0 to 7 are ever written to them.
    /// </summary>
    private UIItemCtrl[] m_RollItemList;
    /// <summary>
    /// While above zero, CountDown restarts the slow spin each time it stops, and ClearSlowRoll
    /// highlights m_TenRoll[nCount] instead of the single result; StopRollAndClear resets it to
    /// zero.
    /// </summary>
    private int nCount = 0;
    /// <summary>
    /// Slot the wheel is treated as pointing at; GetCurIndex measures the distance from it, and it
    /// is reset to 0 after a stop or a ten roll.
    /// </summary>
    private int NowIndex = 0;
    private int m_BitNum = 0;
    /// <summary>
    /// True from InitTenRoll until OnFinishTenRoll; the mask, help and free buttons use it to
    /// choose between ending the ten roll and ending the single roll.
    /// </summary>
    private bool bShow = false;
    /// <summary>
    /// Seconds value shown last; starting at -1 forces the first CountDown call to write the label.
    /// </summary>
    private int nTime1 = -1;
    /// <summary>
    /// One effect anchor per slot, in the same index order as m_RollItemList.
    /// </summary>
    private GameObject[] m_RollItemEffectList;
    private GameObject m_RollPanel;
    private GameObject m_RollEff;
    private GameObject m_LowBtn;
    private GameObject m_LowHuiBtn;
    private GameObject m_FreeRed;
    private GameObject m_SingleRollEff;
    private GameObject m_changzhuEffect;
    private UILabel m_TimeLable;
    private UILabel m_LowOneNum;
    private UILabel m_LowTenNum;
    private UILabel m_LowFiftyNum;
    private UILabel m_BtnLabel10;
    private UILabel m_BtnLabel50;
    /// <summary>
    /// Static, so the value read by SetRollItemInfo outlives this panel; InitNum and OnClickLowTen
    /// compare the ticket count against it.
    /// </summary>
    private static int m_TenTimes = 0;
    /// <summary>
    /// Tickets needed for the large draw; InitNum shows 100 when this is 0.
    /// </summary>
    private int m_DrawMoreTimes = 0;
    /// <summary>
    /// The three tweens are told apart by tweenGroup in InitInspector: 1 quick, 2 slow, 3 ten.
    /// </summary>
    private TweenRotation m_RollQuick;
    private TweenRotation m_RollSlow;
    private TweenRotation m_RollTen;
    //幸运大轮盘
    private UIScrollView m_RightScrollView;
    private UIGrid m_RightGrid;
    private GameObject m_RightInfo;
    private UILabel m_RightCountLab;

    /// <summary>
    /// Results of the last ten draw, kept for ClearSlowRoll and UpdateShowPanel.
    /// </summary>
    private List<LuckyRollItem> m_TenRoll;
    private LuckyRollItem m_OneRoll;

    private LuckyRollNewData LuckyRollNewData
    {
        get { return GameManager.gameManager.PlayerDataPool.LuckyRollNewData; }
    }

    /// <summary>
    /// After binding the widgets, fills the slots from the low-tier list, builds the mission list
    /// and sets the free red point.
    /// </summary>
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601); //设置小数点的位数
        InitInspector();
        OnEnable();
        SetRollItemInfo(ELuckyRollType.ELuckyRoll_Low);
        InitRightPanel();
        CheckFreeRedPoint();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        // Clears the group before creating the two looping wheel effects again, so repeated
        // enabling keeps one copy of each.
        EffectManager.Instance.RemoveByGroupName("BG_UI_qiyuan_01");
        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_XYXP_03",
            m_RollEff, 0, "BG_UI_qiyuan_01", -1);
        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_XYXP_DC_01",
            m_SingleRollEff, 0, "BG_UI_qiyuan_01", -1);

        InitNum();
        // Draw results arrive only through these events; each handler starts the matching
        // animation.
        CEventManager.Instance.RegisterEvent<List<LuckyRollItem>>(EEventType.Event_StartOneRoll, InitStart);
        CEventManager.Instance.RegisterEvent<List<LuckyRollItem>>(EEventType.Event_StartTenRoll, InitTenRoll);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ActivityAllPeopleUpdate, UpdateShopInfo);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<LuckyRollItem>>(EEventType.Event_StartOneRoll, InitStart);
        CEventManager.Instance.UnRegisterEvent<List<LuckyRollItem>>(EEventType.Event_StartTenRoll, InitTenRoll);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActivityAllPeopleUpdate, UpdateShopInfo);
    }

    /// <summary>
    /// Stops tweens and removes slot highlights before unregistering, so no finish callback fires
    /// on a destroyed panel.
    /// </summary>
    public override void OnDestroy()
    {
        StopRollAndClear();
        OnDisable();
    }
    public override void Update()
    {
        CountDown();
    }

    /// <summary>
    /// Every index into the attribute lists is fixed by the panel's prefab layout; slots 0 to 7 of
    /// the object list are the prize slots.
    /// </summary>
    private void InitInspector()
    {
        bShow = false;
        m_TenRoll = new List<LuckyRollItem>();
        m_OneRoll = new LuckyRollItem();

        AttributeList attrList = GetAttrList();

        List<GameObject> gameObjList = attrList.m_lstGameObj;
        m_RollItemList = new UIItemCtrl[8];
        m_RollItemEffectList = new GameObject[8];

        for (int index = 0; index < 8; index++)
        {
            m_RollItemList[index] = CheckAndAddComp<UIItemCtrl>(gameObjList[index]);
        }

        m_RollPanel = gameObjList[13];
        m_LowBtn = gameObjList[16];
        m_LowHuiBtn = gameObjList[17];
        m_FreeRed = gameObjList[20];
        m_RollEff = gameObjList[23];
        m_SingleRollEff = gameObjList[33];
        m_RollItemEffectList[0] = gameObjList[24];
        m_RollItemEffectList[1] = gameObjList[25];
        m_RollItemEffectList[2] = gameObjList[26];
        m_RollItemEffectList[3] = gameObjList[27];
        m_RollItemEffectList[4] = gameObjList[28];
        m_RollItemEffectList[5] = gameObjList[29];
        m_RollItemEffectList[6] = gameObjList[30];
        m_RollItemEffectList[7] = gameObjList[31];
        m_SingleRollEff = gameObjList[33];
        m_changzhuEffect = gameObjList[36];

        m_RightScrollView = gameObjList[37].GetComponent<UIScrollView>();
        m_RightGrid = gameObjList[38].GetComponent<UIGrid>();
        // The grid orders mission rows by the Sort value of LuckyRollMissionItemNew through
        // OnSortCompareto.
        m_RightGrid.onCustomSort = OnSortCompareto;
        m_RightInfo = gameObjList[39];

        // Group 1's finish chains into the slow spin through InitOnFinish; group 2 ends on the
        // result and calls ClearSlowRoll; group 3 is the ten-draw spin.
        TweenRotation[] tweenRotations = m_RollPanel.GetComponents<TweenRotation>();
        for (int i = 0; i < tweenRotations.Length; i++)
        {
            if (tweenRotations[i].tweenGroup == 1)
            {
                m_RollQuick = tweenRotations[i];
            }
            else if (tweenRotations[i].tweenGroup == 2)
            {
                m_RollSlow = tweenRotations[i];
            }
            else if (tweenRotations[i].tweenGroup == 3)
            {
                m_RollTen = tweenRotations[i];
            }
        }

        m_RollQuick.SetOnFinished(InitOnFinish);
        m_RollSlow.SetOnFinished(ClearSlowRoll);
        m_RollTen.SetOnFinished(OnFinishTenRoll);

        List<UILabel> labelList = attrList.m_lstLabel;
        m_TimeLable = labelList[0];
        m_LowOneNum = labelList[4];
        m_LowTenNum = labelList[5];
        m_RightCountLab = labelList[8];
        m_LowFiftyNum = labelList[9];
        m_BtnLabel10 = labelList[10];
        m_BtnLabel50 = labelList[11];

        List<UIButton> uiButtonList = attrList.m_lstUIButton;
        uiButtonList[0].onClick.Add(new EventDelegate(OnClickCloseBtn));
        uiButtonList[4].onClick.Add(new EventDelegate(OnClickLowOne));
        uiButtonList[5].onClick.Add(new EventDelegate(OnClickLowTen));
        uiButtonList[6].onClick.Add(new EventDelegate(OnOpenFreePanel));
        uiButtonList[9].onClick.Add(new EventDelegate(OnClickHelp));
        uiButtonList[11].onClick.Add(new EventDelegate(OnClickMask));
        uiButtonList[12].onClick.Add(new EventDelegate(OnClickLowMore));
    }

    /// <summary>
    /// Called every frame from Update; it keeps the slow spin going while nCount is above zero and
    /// refreshes the end-time label.
    /// </summary>
    public void CountDown()
    {
        if (nCount > 0 && !m_RollSlow.enabled)
        {
            InitOnFinish();
        }
        DateTime dteEnd = GameManager.gameManager.ServerCfg.LuckyRollEndTime;
        DateTime dteNow = ServerTimeHelper.GetCurDateTime();
        if (dteNow < dteEnd)
        {
            TimeSpan span = dteEnd - dteNow;

            // Rewrites the label once per change of the seconds part, even though seconds are not
            // shown. For example, 1 day 3 h gives days and hours, 2 h 5 min gives hours and
            // minutes, and 25 min 10 s gives minutes only.
            if (nTime1 != span.Seconds)
            {
                nTime1 = span.Seconds;
                if (span.Days != 0)
                {
                    m_TimeLable.text = span.Days + Utils.Day + span.Hours + Utils.Hour;
                }
                else if (span.Hours != 0)
                {
                    m_TimeLable.text = span.Hours + Utils.Hour + span.Minutes + Utils.Minute;
                }
                else
                {
                    m_TimeLable.text = span.Minutes + Utils.Minute;
                }
            }
        }
        else
        {
            // Once the end time has passed, a fixed dictionary text replaces the countdown.
            m_TimeLable.text = StrDictionary.GetClientDictionaryString(1671001);
        }
    }

    /// <summary>
    /// Any type other than high or low leaves the list empty, so no slot changes, but the draw
    /// counts and button labels are still refreshed.
    /// </summary>
    private void SetRollItemInfo(ELuckyRollType vType)
    {
        ServerConfig serCon = GameManager.gameManager.ServerCfg;
        List<LuckyRollItem> luckyRoll = new List<LuckyRollItem>();

        if (vType == ELuckyRollType.ELuckyRoll_Hight)
        {
            luckyRoll = GameManager.gameManager.PlayerDataPool.HighLuckyRollInfo;
        }
        else if (vType == ELuckyRollType.ELuckyRoll_Low)
        {
            luckyRoll = GameManager.gameManager.PlayerDataPool.LowLuckyRollInfo;
        }

        for (int i = 0; i < luckyRoll.Count; i++)
        {
            // Entries whose RollId lies outside the eight slots are ignored rather than indexing
            // past the array.
            if (luckyRoll[i].RollId < 0 || luckyRoll[i].RollId > 7)
            {
                continue;
            }

            CItem nItem = new CItem();
            nItem.ItemId = luckyRoll[i].ItemId;

            m_RollItemList[luckyRoll[i].RollId].ChangeItem(nItem, m_BitNum);
            m_RollItemList[luckyRoll[i].RollId].SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        m_DrawMoreTimes = UITool.GetMoreDrawTimes();
        m_TenTimes = UITool.GetTenDrawTimes();
        UIManager.SetLabel(m_BtnLabel10, StrDictionary.GetClientDictionaryString(139015, m_TenTimes));
        UIManager.SetLabel(m_BtnLabel50, StrDictionary.GetClientDictionaryString(139015, m_DrawMoreTimes));
    }

    /// <summary>
    /// Returns early if the labels are not bound yet or config 3400 is missing; that config's Param
    /// is the ticket item id.
    /// </summary>
    private void InitNum()
    {
        if (m_LowOneNum == null)
        {
            return;
        }
        Tab_ClientConfig rollData = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
        if (rollData == null)
        {
            return;
        }

        int haveNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(rollData.Param);
        m_LowTenNum.color = Utils.GetColorByString("1C2832", false);
        m_LowOneNum.color = Utils.GetColorByString("1C2832", false);
        // A counter turns red when the ticket count is short, e.g. 7 tickets with m_TenTimes 10
        // gives a red "7/10" and a dark "7/1".
        if (haveNum < m_TenTimes)
        {
            m_LowTenNum.color = Utils.GetColorByString("FF3E3E", false);
        }
        if (haveNum < 1)
        {
            m_LowOneNum.color = Utils.GetColorByString("FF3E3E", false);
        }
        m_LowTenNum.text = haveNum + "/" + m_TenTimes;
        m_LowOneNum.text = haveNum + "/1";
        int haveNeed = m_DrawMoreTimes > 0 ? m_DrawMoreTimes : 100;

        m_LowFiftyNum.color = Utils.GetColorByString("1C2832", false);
        if (haveNum < haveNeed)
        {
            m_LowFiftyNum.color = Utils.GetColorByString("FF3E3E", false);
        }
        m_LowFiftyNum.text = haveNum + "/" + haveNeed;

        CheckItemRedPoint();
    }

    /// <summary>
    /// Resets every piece of roll state: slot highlights, all three tweens, nCount, wheel rotation
    /// and NowIndex, then restores the buttons through OnRollFinish.
    /// </summary>
    private void StopRollAndClear()
    {
        for (int i = 0; i < 8; i++)
        {
            ComponentTools.DestroyChildrenComponents(m_RollItemEffectList[i].transform, this);
        }

        m_RollSlow.enabled = false;
        m_RollQuick.enabled = false;
        m_RollTen.enabled = false;

        nCount = 0;
        m_RollPanel.transform.localRotation = new Quaternion(0, 0, 0, 1);
        NowIndex = 0;
        OnRollFinish();
    }

    /// <summary>
    /// Shared end step for every roll path; the normal draw button returns only when nCount is zero
    /// or below.
    /// </summary>
    private void OnRollFinish()
    {
        CheckItemRedPoint();
        if (nCount <= 0)
        {
            m_LowBtn.SetActive(true);
            m_LowHuiBtn.SetActive(false);
        }
        m_SingleRollEff.SetActive(false);
    }

    /// <summary>
    /// Counts 45-degree steps forward from NowIndex to the target around the ring of 8. NowIndex 6
    /// to 2 gives 8-6+2=4, and 2 to 5 gives 3. The same slot gives a full 8, so the wheel still
    /// turns once.
    /// </summary>
    private int GetCurIndex(int NextInde)
    {
        if (NowIndex > NextInde)
        {
            return 8 - NowIndex + NextInde;
        }
        else if (NowIndex == NextInde)
        {
            return 8;
        }
        else
        {
            return NextInde - NowIndex;
        }
    }

    /// <summary>
    /// Uses only the first entry, so the list must hold at least one item; it starts the slow spin
    /// directly.
    /// </summary>
    private void InitStart(List<LuckyRollItem> nRoll)
    {
        m_OneRoll = nRoll[0];
        m_LowBtn.SetActive(false);
        m_LowHuiBtn.SetActive(true);
        InitOnFinish();

        m_SingleRollEff.SetActive(true);
    }

    /// <summary>
    /// The target angle is two full turns plus the steps to the result. RollId 3 from NowIndex 0
    /// gives -720-135=-855, and RollId 0 gives nIndex 8, so -1080. ResetToBeginning makes each play
    /// start from zero.
    /// </summary>
    private void InitOnFinish()
    {
        m_LowBtn.SetActive(false);
        m_LowHuiBtn.SetActive(true);
        int nIndex = GetCurIndex(m_OneRoll.RollId);

        m_RollSlow.style = UITweener.Style.Once;
        m_RollSlow.from = new Vector3(0, 0, 0);
        m_RollSlow.to = new Vector3(0, 0, -720 - nIndex * 45);
        m_RollSlow.enabled = true;
        m_RollSlow.ResetToBeginning();
        m_RollSlow.PlayForward();
    }

    private void InitTenRoll(List<LuckyRollItem> nRoll)
    {
        m_LowBtn.SetActive(false);
        m_LowHuiBtn.SetActive(true);

        // Stores this roll's items in the panel's own list, removing the previous ten results
        // first.
        m_TenRoll.Clear();
        m_TenRoll.AddRange(nRoll);

        bShow = true;
        m_RollEff.SetActive(true);

        m_RollTen.enabled = true;
        m_RollTen.ResetToBeginning();
        m_RollTen.PlayForward();
    }

    /// <summary>
    /// bShow makes only the first call after a ten roll open the show panel, whether the call comes
    /// from the tween finish, the mask or another button.
    /// </summary>
    private void OnFinishTenRoll()
    {
        if (bShow)
        {
            m_RollEff.SetActive(false);
            bShow = false;
            NowIndex = 0;
            UIManager.ShowUI(UIInfo.LuckyRollShowPanel, UpdateShowPanel);
        }
        OnRollFinish();
    }

    /// <summary>
    /// Picks the result for the current mode, fires the item fly effect for it, and moves the
    /// highlight to that slot. Odd slots get effect 02 and even slots effect 01.
    /// </summary>
    private void ClearSlowRoll()
    {
        int nId = -1;
        if (nCount > 0)
        {
            if (m_TenRoll != null)
            {
                if (nCount < m_TenRoll.Count)
                {
                    CItem nItem = new CItem();
                    nItem.ItemId = m_TenRoll[nCount].ItemId;
                    nId = m_TenRoll[nCount].RollId;
                    CEventManager.Instance.FireEvent<Games.Item.CItem>(EEventType.Event_CreateItemFlyEffect, nItem);
                }
            }
        }
        else
        {
            if (m_OneRoll != null)
            {
                CItem nItem = new CItem();
                nItem.ItemId = m_OneRoll.ItemId;
                nId = m_OneRoll.RollId;
                CEventManager.Instance.FireEvent<Games.Item.CItem>(EEventType.Event_CreateItemFlyEffect, nItem);
            }
        }

        for (int i = 0; i < 8; i++)
        {
            ComponentTools.DestroyChildrenComponents(m_RollItemEffectList[i].transform, this);
        }

        // nId stays -1 when no result was found, so no highlight is created.
        if (nId >= 0 && nId < 8)
        {
            if (nId == 1 || nId == 3 || nId == 5 || nId == 7)
            {
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_XYXP_02",
                m_RollItemEffectList[nId], 0, "BG_UI_qiyuan_01", -1);
            }
            else
            {
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_XYXP_01",
                m_RollItemEffectList[nId], 0, "BG_UI_qiyuan_01", -1);
            }
        }

        m_RollSlow.enabled = false;
        OnRollFinish();
    }

    private IEnumerator DelayPlayChangzhuEffect()
    {
        yield return new WaitForSeconds(0.5f);
        m_changzhuEffect.SetActive(true);
    }

    /// <summary>
    /// Needs configs 3400 and 3401; without them the buttons are not restored here. Every item is
    /// paired with a count of 0.
    /// </summary>
    private void UpdateShowPanel(bool bSuccess, object[] param)
    {
        Tab_ClientConfig clientData = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
        Tab_ClientConfig freeData = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3401);
        if (clientData == null || freeData == null)
        {
            return;
        }
        m_LowBtn.SetActive(true);
        m_LowHuiBtn.SetActive(false);

        List<CItem> nItemList = new List<CItem>();
        nItemList.Clear();
        List<int> nCountList = new List<int>();
        for (int i = 0; i < m_TenRoll.Count; i++)
        {
            CItem nItem = new CItem();
            nItem.ItemId = m_TenRoll[i].ItemId;
            nItemList.Add(nItem);
            nCountList.Add(0);
        }
            
        int nDiId = clientData.Param;
        Tab_CommonItem dataItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(nDiId);
        if (dataItem != null)
        {
            // The total cost is ten times the ticket's UseParam, e.g. a UseParam of 5 gives 50.
            int nAllCost = dataItem.UseParam * 10;
            CEventManager.Instance.FireEvent<List<CItem>, List<int>, int, int, bool>
                (EEventType.Event_InitLuckyRollShowPanel, nItemList, nCountList, nAllCost, 0, false);
        }        
    }

    private int OnSortCompareto(Transform x, Transform y)
    {
        // A null transform sorts before any other; otherwise rows go in ascending Sort order.
        if (x==null)
        {
            return -1;
        }
        if (y == null)
        {            
            return 1;
        }

        LuckyRollMissionItemNew itemX = CheckAndAddComp<LuckyRollMissionItemNew>(x.gameObject);
        LuckyRollMissionItemNew itemY = CheckAndAddComp<LuckyRollMissionItemNew>(y.gameObject);

        return itemX.Sort - itemY.Sort;
    }

    //幸运大轮盘    
    private void InitRightPanel()
    {
        int childIndex = 0;
        GameObject itemObj;
        List<Tab_LuckyRollMission> dataList = DataInstance<Tab_LuckyRollMission>.Instance.ListData;
        Transform parent = m_RightGrid.transform;
        for (int i = 0; i < dataList.Count; i++)
        {
            Tab_LuckyRollMission data = dataList[i];
            itemObj = UITool.GetOrCreateGo(childIndex, parent, m_RightInfo);
            if (itemObj == null)
            {
                continue;
            }

            LuckyRollMissionItemNew logicComp = CheckAndAddComp<LuckyRollMissionItemNew>(itemObj);
            logicComp.InitReward(data);
            childIndex++;
        }

        UITool.SetChildActiveFalse(childIndex, parent);
        m_RightGrid.Reposition();
        m_RightScrollView.ResetPosition();

        UpdateRightCount();
    }

    private void UpdateRightCount()
    {
        int num = LuckyRollNewData.GetRightMissionRecordCount();
        m_RightCountLab.text = num.ToString();
    }

    /// <summary>
    /// Only active rows are updated, and the grid is laid out again because their sort order may
    /// have changed.
    /// </summary>
    private void UpdateRightMissionState()
    {
        for (int i = 0; i < m_RightGrid.transform.childCount; i++)
        {
            Transform transformItem = m_RightGrid.transform.GetChild(i);
            if (transformItem == null || !transformItem.gameObject.activeSelf)
            {
                continue;
            }

            LuckyRollMissionItemNew itemComp = CheckAndAddComp<LuckyRollMissionItemNew>(transformItem.gameObject);
            itemComp.SetLingQu();
        }
        m_RightGrid.Reposition();
    }

    /// <summary>
    /// Runs on Event_ActivityAllPeopleUpdate and refreshes the counters, the mission rows and the
    /// free red point.
    /// </summary>
    private void UpdateShopInfo()
    {
        InitNum();
        UpdateRightCount();
        UpdateRightMissionState();
        CheckFreeRedPoint();
    }

    private void CheckItemRedPoint()
    {
        bool isCan = LuckyRollNewData.CheckItemRedPoint();
    }

    /// <summary>
    /// The red point follows the daily-mission check in LuckyRollNewData.
    /// </summary>
    private void CheckFreeRedPoint()
    {
        bool isCan = LuckyRollNewData.CheckDailyMissionRedPoint();
        m_FreeRed.SetActive(isCan);
    }

    /// <summary>
    /// Hides the persistent effect and shows it again after 0.5 s. With no ticket, a confirm box
    /// appears whose OK still sends the request; its text gets config 3417's Param as the price of
    /// one ticket.
    /// </summary>
    private void OnClickLowOne()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        m_changzhuEffect.SetActive(false);
        AddAndProcessCoroutine(DelayPlayChangzhuEffect());

        Tab_ClientConfig allData = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3417);
        Tab_ClientConfig rollData = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
        if (rollData == null || allData == null)
        {
            return;
        }

        int haveNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(rollData.Param);
        if (haveNum < 1)
        {
            //道具不足
            string tipStr = StrDictionary.GetClientDictionaryString(139011, allData.Param, 1);
            MessageBoxLogic.OpenOKCancelBox(tipStr, null, SendMessageLowOne, null, null, null, NGUIText.Alignment.Left,
                -1, -1,
                StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
        }
        else
        {
            SendMessageLowOne();
        }
    }

    /// <summary>
    /// Activity 26 with ReqType 2; SelectIndex picks the draw size: 1 single, 2 ten, 3 large.
    /// </summary>
    private void SendMessageLowOne(object param = null)
    {
        //1次金币
        CG_TimeLimitActivity_Ask otherMsg = new CG_TimeLimitActivity_Ask();
        otherMsg.TimeLimitActivityId = 26;
        otherMsg.ReqType = 2;
        otherMsg.SelectIndex = 1;

        NetworkSystem.Instance.SendMessage(otherMsg);
    }


    /// <summary>
    /// When short, the price shown covers only the missing tickets. For example, m_TenTimes 10 with
    /// 4 owned gives needNum 6 and a price of 6 times config 3417's Param.
    /// </summary>
    private void OnClickLowTen()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        m_changzhuEffect.SetActive(false);
        AddAndProcessCoroutine(DelayPlayChangzhuEffect());
        Tab_ClientConfig allData = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3417);
        Tab_ClientConfig rollData = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
        if (rollData == null || allData == null)
        {
            return;
        }

        int haveNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(rollData.Param);
        if (haveNum < m_TenTimes)
        {
            //道具不足
            int needNum = m_TenTimes - haveNum;
            string tipStr = StrDictionary.GetClientDictionaryString(139011, allData.Param * needNum, needNum);
            MessageBoxLogic.OpenOKCancelBox(tipStr, null, SendMessageLowTen, null, null, null, NGUIText.Alignment.Left,
                -1, -1,
                StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
        }
        else
        {
            SendMessageLowTen();
        }
    }

    private void SendMessageLowTen(object param = null)
    {
        //10次金币
        CG_TimeLimitActivity_Ask otherMsg = new CG_TimeLimitActivity_Ask();
        otherMsg.TimeLimitActivityId = 26;
        otherMsg.ReqType = 2;
        otherMsg.SelectIndex = 2;

        NetworkSystem.Instance.SendMessage(otherMsg);
    }

    /// <summary>
    /// CanDrawFifty is checked before tickets. On either early return the persistent effect stays
    /// hidden, because its delayed re-show is started only at the end.
    /// </summary>
    private void OnClickLowMore()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        m_changzhuEffect.SetActive(false);
        bool isCan = UITool.CanDrawFifty();
        if (!isCan)
        {
            MessageTipManager.ShowTips(3112);
            return;
        }

        Tab_ClientConfig allData = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3417);
        Tab_ClientConfig rollData = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
        if (rollData == null || allData == null)
        {
            return;
        }

        int haveNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(rollData.Param);
        if (haveNum < m_DrawMoreTimes)
        {
            //道具不足
            int needNum = m_DrawMoreTimes - haveNum;
            string tipStr = StrDictionary.GetClientDictionaryString(139011, allData.Param * needNum, needNum);
            MessageBoxLogic.OpenOKCancelBox(tipStr, null, SendMessageLowMore, null, null, null, NGUIText.Alignment.Left,
                -1, -1,
                StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
        }
        else
        {
            SendMessageLowMore();
        }
        AddAndProcessCoroutine(DelayPlayChangzhuEffect());
    }

    private void SendMessageLowMore(object param = null)
    {
        CG_TimeLimitActivity_Ask otherMsg = new CG_TimeLimitActivity_Ask();
        otherMsg.TimeLimitActivityId = 26;
        otherMsg.ReqType = 2;
        otherMsg.SelectIndex = 3;

        NetworkSystem.Instance.SendMessage(otherMsg);
    }


    /// <summary>
    /// Skips the animation. A ten roll opens the show panel and then resets everything. A single
    /// roll snaps the wheel to the result angle and runs the same end step as a finished slow spin.
    /// </summary>
    private void OnClickMask()
    {
        if (bShow)
        {
            OnFinishTenRoll();
            StopRollAndClear();
        }
        else
        {
            m_RollSlow.enabled = false;
            int nIndex = GetCurIndex(m_OneRoll.RollId);
            // The slow tween is a component of m_RollPanel, so this rotates the wheel itself.
            m_RollSlow.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -(nIndex * 45)));
            ClearSlowRoll();
        }
    }

    /// <summary>
    /// During a ten roll it only ends that roll. Otherwise it resets the wheel and shows help text
    /// 139014 when the refresh type is 6, else 139010, turning escaped "\n" sequences into real
    /// line breaks.
    /// </summary>
    private void OnClickHelp()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        if (bShow)
        {
            OnFinishTenRoll();
        }
        else
        {
            StopRollAndClear();
            int nStr = 139010;
            if (GameManager.gameManager.ServerCfg.LuckyRollRefreshType == 6)
            {
                nStr = 139014;
            }
            HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString
                   (nStr).Replace("\\n", "\n"),
                   StrDictionary.GetClientDictionaryString(139009),
                   NGUIText.Alignment.Left,
                   0);
        }
    }

    /// <summary>
    /// Same rule as help: a running ten roll is ended first; otherwise the wheel is reset before
    /// the free-activity tip opens.
    /// </summary>
    private void OnOpenFreePanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        if (bShow)
        {
            OnFinishTenRoll();
        }
        else
        {
            StopRollAndClear();
            UIManager.ShowUI(UIInfo.LuckyRollActivityTip, null);
        }
    }

    private void OnClickCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        UIManager.CloseUI(UIInfo.LuckyRollPanelNew, true, false, null);
    }
}
