/*
 * Drives a reward-wheel panel that takes its state from the QianKunDuoBao data in the player data
 * pool, which the server fills. Awake binds widgets by their position in the attribute list,
 * registers for Event_QianKunDuoBaoData and calls Init to build the reward slots, progress bar,
 * countdown and mission list. OnClickDuoBao sends a reward request and sets isMoving. The server's
 * StartRotation notice runs RandomStart, which spins the wheel. When the spin tween finishes,
 * RandomEnd sends the integral request after half a second, and the Integral notice marks the
 * landed slot. The history panel follows its own request-and-notice loop through UpdateRecord.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class QianKunDuoBaoUI : ComponentBase
{
    /// <summary>
    /// One wrapper per wheel slot, built in Init in table order, so a list index is also the reward
    /// index that RewList and RewIndex use.
    /// </summary>
    private List<QianKunDuoBaoReward> rewardList = new List<QianKunDuoBaoReward>();
    private GameObject[] rewardObjs;
    private GameObject[] missionObjs;
    private UIGrid missionGrid;
    private TweenRotation tr;
    private UISlider slider;
    private TweenSlider ts;
    private UILabel progressLabel;
    private UILabel leftTimeLabel;
    private GameObject recordPanel;
    private UIGrid recordGrid;
    private GameObject recordItem;
    private List<GameObject> recordObjList = new List<GameObject>();
    private GameObject effectRoot1;
    private GameObject effectRoot2;
    private GameObject effectRoot5;
    private GameObject effectRoot6;
    private GameObject effectRoot7;
    private Transform effectRoot7Tr;
    private GameObject effectRoot8;
    private GameObject noRecordObj;
    private UILabel duobaoCount;
    private string effectName1 = "WSUIeffect/WS_UI_QKDB_cz_01";
    private string effectName2 = "WSUIeffect/WS_UI_QKDB_tishi_01";
    private string effectName3 = "WSUIeffect/WS_UI_QKDB_02";
    private string effectName4 = "WSUIeffect/WS_UI_QKDB_tianming_01";
    private string effectName5 = "WSUIeffect/WS_UI_QKDB_jindutiao_01";
    private string effectName6 = "WSUIeffect/WS_UI_QKDB_jindutiao_02";
    private string effectName7 = "WSUIeffect/WS_UI_jindutiao_lv_01";
    private string effectName8 = "WSUIeffect/WS_UI_QKDB_chouqu_01";
    private GameObject stopBtn;
    private UIScrollView sv;
    /// <summary>
    /// Slot the wheel rests on. It is the start angle of the next spin and the slot that the
    /// Integral notice marks as received.
    /// </summary>
    private int stopIndex = 0;
    /// <summary>
    /// True from a reward request until the spin tween ends. It blocks new requests, hides the hint
    /// effect, and makes close or stop cut the spin short.
    /// </summary>
    private bool isMoving = false;
    private int timerId = -1;
    /// <summary>
    /// Tween duration read from the prefab. RandomStop and OnClickClose set it to 0, so RandomStart
    /// restores it before each spin.
    /// </summary>
    private float trDuration;

    /// <summary>
    /// The attribute list is a fixed positional contract with the prefab: 0–5 are wheel slots, 6–15
    /// mission rows, and 16–33 the named widgets below. Reordering the prefab list breaks every
    /// lookup here.
    /// </summary>
    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        rewardObjs = new GameObject[6];
        rewardObjs[0] = attrList.m_lstGameObj[0];
        rewardObjs[1] = attrList.m_lstGameObj[1];
        rewardObjs[2] = attrList.m_lstGameObj[2];
        rewardObjs[3] = attrList.m_lstGameObj[3];
        rewardObjs[4] = attrList.m_lstGameObj[4];
        rewardObjs[5] = attrList.m_lstGameObj[5];

        missionObjs = new GameObject[10];
        missionObjs[0] = attrList.m_lstGameObj[6];
        missionObjs[1] = attrList.m_lstGameObj[7];
        missionObjs[2] = attrList.m_lstGameObj[8];
        missionObjs[3] = attrList.m_lstGameObj[9];
        missionObjs[4] = attrList.m_lstGameObj[10];
        missionObjs[5] = attrList.m_lstGameObj[11];
        missionObjs[6] = attrList.m_lstGameObj[12];
        missionObjs[7] = attrList.m_lstGameObj[13];
        missionObjs[8] = attrList.m_lstGameObj[14];
        missionObjs[9] = attrList.m_lstGameObj[15];

        tr = attrList.m_lstGameObj[16].GetComponent<TweenRotation>();
        trDuration = tr.duration;
        slider = attrList.m_lstGameObj[17].GetComponent<UISlider>();
        ts = attrList.m_lstGameObj[17].GetComponent<TweenSlider>();
        progressLabel = attrList.m_lstGameObj[18].GetComponent<UILabel>();
        leftTimeLabel = attrList.m_lstGameObj[19].GetComponent<UILabel>();

        recordPanel = attrList.m_lstGameObj[20];
        recordGrid = attrList.m_lstGameObj[21].GetComponent<UIGrid>();
        recordItem = attrList.m_lstGameObj[22];

        missionGrid = attrList.m_lstGameObj[23].GetComponent<UIGrid>();

        effectRoot1 = attrList.m_lstGameObj[24];
        effectRoot2 = attrList.m_lstGameObj[25];
        effectRoot5 = attrList.m_lstGameObj[26];
        effectRoot6 = attrList.m_lstGameObj[27];
        effectRoot7 = attrList.m_lstGameObj[28];
        effectRoot7Tr = effectRoot7.transform;

        noRecordObj = attrList.m_lstGameObj[29];
        duobaoCount = attrList.m_lstGameObj[30].GetComponent<UILabel>();
        effectRoot8 = attrList.m_lstGameObj[31];
        stopBtn = attrList.m_lstGameObj[32];

        sv = attrList.m_lstGameObj[33].GetComponent<UIScrollView>();

        // Buttons 0–4 map in order to draw, close, help, open record and close record.
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickDuoBao));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickClose));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickHelp));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickRecord));
        attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnCloseRecord));

        stopBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(RandomStop));

        // Tween end is the only path to RandomEnd, so ending the tween early with RandomStop or
        // close still claims the result.
        tr.SetOnFinished(RandomEnd);

        // Looping effects are created once here under their roots. Afterwards they are only shown
        // or hidden through SetActive on those roots.
        EffectManager.Instance.CreateEffect(effectName1, effectRoot1, 0, effectName1, -1);
        EffectManager.Instance.CreateEffect(effectName2, effectRoot2, 0, effectName2, -1);
        EffectManager.Instance.CreateEffect(effectName5, effectRoot5, 0, effectName5, -1);
        EffectManager.Instance.CreateEffect(effectName6, effectRoot6, 0, effectName6, -1);
        EffectManager.Instance.CreateEffect(effectName7, effectRoot7, 0, effectName7, -1);
        EffectManager.Instance.CreateEffect(effectName8, effectRoot8, 0, effectName8, -1);

        // OnEnable is called directly so the data event is registered before Init and before any
        // server notice can arrive.
        OnEnable();
        Init();
        // Frame-rate update timer that drives Update below.
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_QianKunDuoBaoData, UpdateData);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_QianKunDuoBaoData, UpdateData);
    }

    public override void OnDestroy()
    {
        TimerManager.Inst.RemoveTimer(timerId);
    }

    /// <summary>
    /// Keeps effectRoot7 on the end of the slider fill and hides it when the bar is empty. For
    /// example, value 0.25 puts it at x = 452 * 0.25 = 113.
    /// </summary>
    public override void Update()
    {
        if (slider.value == 0)
        {
            if (effectRoot7.activeSelf)
                effectRoot7.SetActive(false);
        }
        else
        {
            if (!effectRoot7.activeSelf)
                effectRoot7.SetActive(true);

            effectRoot7Tr.localPosition = new Vector3(452 * slider.value, 0, 0);
        }
    }

    /// <summary>
    /// Builds the whole panel from the current pool data. Awake calls it once, so each listener and
    /// effect below is attached one time.
    /// </summary>
    void Init()
    {
        SMDQianKunDuoBaoData data = GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData.DuoBaoData;

        int integral = data.Integral;
        // 3000 is the integral one draw requires, the same value OnClickDuoBao checks. With
        // integral 4500 the label reads 4500/3000, the slider is set to 1.5 and duobaoNum is 1.
        progressLabel.text = integral + "/3000";
        slider.value = integral / 3000.0f;
        int duobaoNum = integral / 3000;
        int totalRewardCount = DataInstance<Tab_QianKunDuoBaoBase>.Instance.GetDataById(1).RewItemListList.Count;
        // Caps the count at the rewards still unclaimed. With 6 rewards, 5 claimed and integral
        // 9000, it shows min(1, 3) = 1.
        duobaoNum = Mathf.Min(totalRewardCount - data.RewList.Count, duobaoNum);
        duobaoCount.text = duobaoNum.ToString();
        duobaoCount.gameObject.SetActive(duobaoNum > 0);
        effectRoot5.SetActive(integral >= 3000);
        UpdateEffectState();
        // Ticks every second, repeating with -1. The direct call fills the label at once instead
        // of waiting for the first tick.
        timerId = TimerManager.Inst.CreateTimer(0, 1.0f, -1, false, UpdateLeftTime);
        UpdateLeftTime(null);

        Tab_QianKunDuoBaoBase rewardData = null;
        List<Tab_QianKunDuoBaoBase> list = DataInstance<Tab_QianKunDuoBaoBase>.Instance.ListData;
        // Keeps the last table row whose MenPai equals the main player's. The count of all rewards
        // above is read from row 1 instead.
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].MenPai == Singleton<ObjManager>.GetInstance().MainPlayer.MenPai)
            {
                rewardData = list[i];
            }
        }
        // rewardObjs has six entries, so a row may list at most six items. Slot i counts as
        // received when RewList holds index i.
        for (int i = 0; i < rewardData.RewItemListList.Count; i++)
        {
            QianKunDuoBaoReward reward = new QianKunDuoBaoReward(rewardObjs[i]);
            bool hasGet = data.RewList.Contains(i);
            reward.Init(rewardData.RewItemListList[i], rewardData.RewItemNumList[i], hasGet);
            rewardList.Add(reward);
        }

        List<Tab_QianKunDuoBaoGetIntegral> missionData = DataInstance<Tab_QianKunDuoBaoGetIntegral>.Instance.ListData;
        Transform t = missionObjs[0].transform;
        t.Find("Des").GetComponent<UILabel>().text = missionData[0].DescStr;
        // FunIntegralCount entries pack a mission key and a count as key * 1000 + count, so 1002
        // is key 1 with count 2. List.Find returns 0 when no entry matches, and the modulo then
        // leaves 0.
        int flag = data.FunIntegralCount.Find(x => { return x / 1000 == 1; });
        flag %= 1000;
        // For this row, any recorded count means completed. Otherwise the Double badge shows while
        // the count is below the table's DoubleCount.
        if (flag > 0)
        {
            // Completed rows are renamed mission1NN and open rows mission0NN. These are the names
            // the grid holds when Reposition runs at the end of Init.
            t.name = "mission101";
            t.Find("Btn").gameObject.SetActive(false);
            t.Find("Complete").gameObject.SetActive(true);
        }
        else
        {
            t.name = "mission001";
            t.Find("Double").gameObject.SetActive(flag < missionData[0].DoubleCount);
            t.Find("Tuijian").gameObject.SetActive(missionData[0].TuiJian == 1);
            EffectManager.Instance.CreateEffect(effectName3, t.Find("Icon").gameObject, 0, effectName3, -1);
            EffectManager.Instance.CreateEffect(effectName4, t.Find("Double").gameObject, 0, effectName4, -1);

            UIEventListener.Get(t.Find("Btn").gameObject).onClick = delegate { UIManager.AddCacheUIInfoToUI(UIInfo.NewVIPMainUI, 1); UIManager.ShowUI(UIInfo.NewVIPMainUI); };
        }

        t = missionObjs[1].transform;
        // Mission-data value for EMI_TianGuo: 1 or 2 shows a dictionary text with Double always
        // on, 3 marks the row complete, and any other value uses the table text.
        int missionFlag = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.EMI_TianGuo);
        if (missionFlag == 1 || missionFlag == 2)
        {
            t.name = "mission002";
            t.Find("Des").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2003231);
            t.Find("Double").gameObject.SetActive(true);
            t.Find("Tuijian").gameObject.SetActive(missionData[1].TuiJian == 1);
            EffectManager.Instance.CreateEffect(effectName3, t.Find("Icon").gameObject, 0, effectName3, -1);
            EffectManager.Instance.CreateEffect(effectName4, t.Find("Double").gameObject, 0, effectName4, -1);

            UIEventListener.Get(t.Find("Btn").gameObject).onClick = (GameObject obj) =>
            {
                int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
                // The button only opens the panel at level 100 or above. Below that it shows a tip
                // and returns.
                if (level < 100)
                {
                    MessageTipManager.ShowTips(14516);
                    return;
                }
                UIManager.AddCacheUIInfoToUI(UIInfo.VIPMainPanel, 5);
                UIManager.ShowUI(UIInfo.VIPMainPanel);
            };
        }
        else if (missionFlag == 3)
        {
            t.name = "mission102";
            t.Find("Des").GetComponent<UILabel>().text = missionData[1].DescStr;
            t.Find("Btn").gameObject.SetActive(false);
            t.Find("Complete").gameObject.SetActive(true);
            t.Find("Double").gameObject.SetActive(false);
        }
        else
        {
            t.name = "mission002";
            t.Find("Des").GetComponent<UILabel>().text = missionData[1].DescStr;
            t.Find("Double").gameObject.SetActive(true);
            t.Find("Tuijian").gameObject.SetActive(missionData[1].TuiJian == 1);
            EffectManager.Instance.CreateEffect(effectName3, t.Find("Icon").gameObject, 0, effectName3, -1);
            EffectManager.Instance.CreateEffect(effectName4, t.Find("Double").gameObject, 0, effectName4, -1);

            UIEventListener.Get(t.Find("Btn").gameObject).onClick = (GameObject obj) =>
            {
                int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
                if (level < 100)
                {
                    MessageTipManager.ShowTips(14516);
                    return;
                }
                UIManager.AddCacheUIInfoToUI(UIInfo.VIPMainPanel, 5);
                UIManager.ShowUI(UIInfo.VIPMainPanel);
            };
        }

        t = missionObjs[2].transform;
        t.Find("Des").GetComponent<UILabel>().text = missionData[2].DescStr;
        // For this row, a mission-data value of 1 alone counts as complete. The Double badge then
        // depends on FunIntegralCount key 3.
        int missionFlag2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.EMI_YaoChi);
        if (missionFlag2 == 1)
        {
            t.name = "mission103";
            t.Find("Btn").gameObject.SetActive(false);
            t.Find("Complete").gameObject.SetActive(true);
        }
        else
        {
            t.name = "mission003";
            flag = data.FunIntegralCount.Find(x => { return x / 1000 == 3; });
            flag %= 1000;
            t.Find("Double").gameObject.SetActive(flag < missionData[2].DoubleCount);
            t.Find("Tuijian").gameObject.SetActive(missionData[2].TuiJian == 1);
            EffectManager.Instance.CreateEffect(effectName3, t.Find("Icon").gameObject, 0, effectName3, -1);
            EffectManager.Instance.CreateEffect(effectName4, t.Find("Double").gameObject, 0, effectName4, -1);

            UIEventListener.Get(t.Find("Btn").gameObject).onClick = (GameObject obj) => { UIManager.AddCacheUIInfoToUI(UIInfo.VIPMainPanel, 7); UIManager.ShowUI(UIInfo.VIPMainPanel); };
        }

        t = missionObjs[3].transform;
        t.Find("Des").GetComponent<UILabel>().text = missionData[3].DescStr;
        // Complete while GetYueKaState reports a stamp at most 30 days old. Otherwise the Double
        // badge uses key 4.
        if (GetYueKaState())
        {
            t.name = "mission104";
            t.Find("Btn").gameObject.SetActive(false);
            t.Find("Complete").gameObject.SetActive(true);
        }
        else
        {
            t.name = "mission004";
            flag = data.FunIntegralCount.Find(x => { return x / 1000 == 4; });
            flag %= 1000;
            t.Find("Double").gameObject.SetActive(flag < missionData[3].DoubleCount);
            t.Find("Tuijian").gameObject.SetActive(missionData[3].TuiJian == 1);
            EffectManager.Instance.CreateEffect(effectName3, t.Find("Icon").gameObject, 0, effectName3, -1);
            EffectManager.Instance.CreateEffect(effectName4, t.Find("Double").gameObject, 0, effectName4, -1);

            UIEventListener.Get(t.Find("Btn").gameObject).onClick = (GameObject obj) => { UIManager.AddCacheUIInfoToUI(UIInfo.VIPMainPanel, 6); UIManager.ShowUI(UIInfo.VIPMainPanel); };
        }

        t = missionObjs[4].transform;
        t.Find("Des").GetComponent<UILabel>().text = missionData[4].DescStr;
        if (GameManager.gameManager.PlayerDataPool.VIPInvestData.IsHaveVIPInvest())
        {
            t.name = "mission105";
            t.Find("Btn").gameObject.SetActive(false);
            t.Find("Complete").gameObject.SetActive(true);
        }
        else
        {
            t.name = "mission005";
            flag = data.FunIntegralCount.Find(x => { return x / 1000 == 5; });
            flag %= 1000;
            t.Find("Double").gameObject.SetActive(flag < missionData[4].DoubleCount);
            t.Find("Tuijian").gameObject.SetActive(missionData[4].TuiJian == 1);
            EffectManager.Instance.CreateEffect(effectName3, t.Find("Icon").gameObject, 0, effectName3, -1);
            EffectManager.Instance.CreateEffect(effectName4, t.Find("Double").gameObject, 0, effectName4, -1);

            UIEventListener.Get(t.Find("Btn").gameObject).onClick = (GameObject obj) => { UIManager.AddCacheUIInfoToUI(UIInfo.VIPMainPanel, 8); UIManager.ShowUI(UIInfo.VIPMainPanel); };
        }

        t = missionObjs[5].transform;
        t.Find("Des").GetComponent<UILabel>().text = missionData[5].DescStr;
        int totalLingYuanGouCount = DataInstance<Tab_PurchaseAndRestitut>.Instance.ListData.Count;
        int curLingYuanGouCount = GameManager.gameManager.PlayerDataPool.LingYuanGouData.Count;
        // Complete once the player's data count equals the number of rows in
        // Tab_PurchaseAndRestitut. Otherwise the Double badge uses key 6.
        if (totalLingYuanGouCount == curLingYuanGouCount)
        {
            t.name = "mission106";
            t.Find("Btn").gameObject.SetActive(false);
            t.Find("Complete").gameObject.SetActive(true);
        }
        else
        {
            t.name = "mission006";
            flag = data.FunIntegralCount.Find(x => { return x / 1000 == 6; });
            flag %= 1000;
            t.Find("Double").gameObject.SetActive(flag < missionData[5].DoubleCount);
            t.Find("Tuijian").gameObject.SetActive(missionData[5].TuiJian == 1);
            EffectManager.Instance.CreateEffect(effectName3, t.Find("Icon").gameObject, 0, effectName3, -1);
            EffectManager.Instance.CreateEffect(effectName4, t.Find("Double").gameObject, 0, effectName4, -1);

            UIEventListener.Get(t.Find("Btn").gameObject).onClick = (GameObject obj) => { UIManager.ShowUI(UIInfo.ZeroPurchaseMainUI); };
        }

        // This row has no completed state. Its Double badge depends only on key 7, and its button
        // opens TreasureUI, caching a sign-in type in the open callback.
        t = missionObjs[6].transform;
        t.name = "mission007";
        t.Find("Des").GetComponent<UILabel>().text = missionData[6].DescStr;
        flag = data.FunIntegralCount.Find(x => { return x / 1000 == 7; });
        flag %= 1000;
        t.Find("Double").gameObject.SetActive(flag < missionData[6].DoubleCount);
        t.Find("Tuijian").gameObject.SetActive(missionData[6].TuiJian == 1);
        EffectManager.Instance.CreateEffect(effectName3, t.Find("Icon").gameObject, 0, effectName3, -1);
        EffectManager.Instance.CreateEffect(effectName4, t.Find("Double").gameObject, 0, effectName4, -1);

        UIEventListener.Get(t.Find("Btn").gameObject).onClick = (GameObject obj) => {
            UIManager.ShowUI(UIInfo.TreasureUI, (b, vParam) =>
            {
                UIManager.AddCacheUIInfo((int)NewlifeSignInType.WingSettlementNewlife);
                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
            });
        };

        // Row 7 is always hidden, so missionData[7] is never read.
        missionObjs[7].SetActive(false);
        // Row 8 is filled only when the MarriageUIOpen bit is set in FunctionOpen. Otherwise it is
        // hidden and the grid lays out one row fewer.
        bool isOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)FunctionOptionIdx.MarriageUIOpen);
        if (isOpen)
        {
            t = missionObjs[8].transform;
            t.name = "mission009";
            t.Find("Des").GetComponent<UILabel>().text = missionData[8].DescStr;
            flag = data.FunIntegralCount.Find(x => { return x / 1000 == 9; });
            flag %= 1000;
            t.Find("Double").gameObject.SetActive(flag < missionData[8].DoubleCount);
            t.Find("Tuijian").gameObject.SetActive(missionData[8].TuiJian == 1);
            EffectManager.Instance.CreateEffect(effectName3, t.Find("Icon").gameObject, 0, effectName3, -1);
            EffectManager.Instance.CreateEffect(effectName4, t.Find("Double").gameObject, 0, effectName4, -1);

            UIEventListener.Get(t.Find("Btn").gameObject).onClick = (GameObject obj) => 
            {
                UIManager.ShowUI(UIInfo.TreasureUI, (b, vParam) =>
                 {
                     UIManager.AddCacheUIInfo((int)NewlifeSignInType.MarriageNewlife);
                     CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                 });
             };
        }
        else
        {
            missionObjs[8].SetActive(false);
        }

        t = missionObjs[9].transform;
        t.name = "mission010";
        t.Find("Des").GetComponent<UILabel>().text = missionData[9].DescStr;
        flag = data.FunIntegralCount.Find(x => { return x / 1000 == 10; });
        flag %= 1000;
        t.Find("Double").gameObject.SetActive(flag < missionData[9].DoubleCount);
        t.Find("Tuijian").gameObject.SetActive(missionData[9].TuiJian == 1);
        EffectManager.Instance.CreateEffect(effectName3, t.Find("Icon").gameObject, 0, effectName3, -1);
        EffectManager.Instance.CreateEffect(effectName4, t.Find("Double").gameObject, 0, effectName4, -1);

        UIEventListener.Get(t.Find("Btn").gameObject).onClick = (GameObject obj) => 
        {
            UIManager.ShowUI(UIInfo.ShopTabLogicRoot);
        };

        // Reposition runs after all rows are renamed and hidden, and the scroll view is reset to
        // its start once the layout is final.
        missionGrid.Reposition();
        sv.ResetPosition();
    }

    /// <summary>
    /// Shows the draw hint effectRoot2 only when all four hold: the act has not ended, no spin is
    /// running, rewards remain, and integral is at least 3000. The first failing check hides it and
    /// returns.
    /// </summary>
    void UpdateEffectState()
    {
        GC_QianKunDuoBao data = GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData;
        DateTime dt = ServerTimeHelper.GetCurDateTime();
        // ActEndTime is read as DateTime ticks.
        DateTime endTime = new DateTime(data.ActEndTime);
        if (endTime < dt)
        {
            effectRoot2.SetActive(false);
            return;
        }
        if (isMoving)
        {
            effectRoot2.SetActive(false);
            return;
        }
        int totalRewardCount = DataInstance<Tab_QianKunDuoBaoBase>.Instance.GetDataById(1).RewItemListList.Count;
        if (data.DuoBaoData.RewList.Count >= totalRewardCount)
        {
            effectRoot2.SetActive(false);
            return;
        }
        if (data.DuoBaoData.Integral < 3000)
        {
            effectRoot2.SetActive(false);
            return;
        }
        effectRoot2.SetActive(true);
    }

    /// <summary>
    /// Reads a stamp packed as a decimal yymmdd value: value / 10000 + 2000 is the year, (value %
    /// 10000) / 100 the month, and value % 100 the day. A stamp of 0 leaves the year-1 date, so the
    /// difference is far above 30 days and the result is false.
    /// </summary>
    bool GetYueKaState()
    {
        int unionLeagueTimestamp = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.EMI_YAOCHI_YUEKA_TIMESTAMP);
        DateTime serverTime = ServerTimeHelper.GetCurDateTime();
        int temp = (serverTime.Year % 100) * 10000 + serverTime.Month * 100 + serverTime.Day;
        int totaldays = DateTime.DaysInMonth(temp / 10000 + 2000, (temp % 10000) / 100);
        DateTime dt = new DateTime(1, 1, 1);
        if (unionLeagueTimestamp != 0)
            dt = new DateTime(unionLeagueTimestamp / 10000 + 2000, (unionLeagueTimestamp % 10000) / 100, (unionLeagueTimestamp % 10000) % 100);
        // TotalDays counts fractional days, so the result is true up to exactly 30 days after the
        // stamped midnight.
        return (serverTime - dt).TotalDays <= 30;
    }

    /// <summary>
    /// Checks run in order, each with its own tip: act continue time, spin in progress (silent),
    /// all rewards claimed, integral below 3000, no free bag slot. Only then is isMoving set and
    /// the request sent, and the server answers through the StartRotation notice.
    /// </summary>
    void OnClickDuoBao()
    {
        SMDQianKunDuoBaoData data = GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData.DuoBaoData;
        GC_QianKunDuoBao qdb = GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData;
        DateTime dt = ServerTimeHelper.GetCurDateTime();
        // This check uses ActContinueTime, while the countdown and hint effect use ActEndTime.
        DateTime endTime = new DateTime(qdb.ActContinueTime);
        if (endTime < dt)
        {
            MessageTipManager.ShowTips(30002014);
            return;
        }
        if (isMoving)
        {
            return;
        }
        int totalRewardCount = DataInstance<Tab_QianKunDuoBaoBase>.Instance.GetDataById(1).RewItemListList.Count;
        if (data.RewList.Count >= totalRewardCount)
        {
            MessageTipManager.ShowTips(30002001);
            return;
        }
        if (data.Integral < 3000)
        {
            // The tip is given the shortfall, so integral 1200 passes 1800.
            string tips = StrDictionary.GetClientDictionaryString(30002000, (3000 - data.Integral));
            MessageTipManager.ShowTips(tips);
            return;
        }
        // Free slots are bag size minus item count, and zero or fewer blocks the draw.
        if (GameManager.gameManager.PlayerDataPool.TotalBagSize - GameManager.gameManager.PlayerDataPool.BackPack.GetItemCount() <= 0)
        {
            MessageTipManager.ShowTips(11325);
            return;
        }
        isMoving = true;
        CG_QianKunDuoBao msg = new CG_QianKunDuoBao();
        msg.Type = (int)eQianKunDuoBaoType.eQKDB_GetReward;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Handler for server notices. StartRotation spins the wheel, Integral marks the slot the last
    /// spin stopped on (stopIndex), and History rebuilds the record list.
    /// </summary>
    void UpdateData(int type)
    {
        switch (type)
        {
            case (int)eQianKunDuoBaoNotifyType.eQKDBNT_StartRotation:
                RandomStart();
                UpdateEffectState();
                break;
            case (int)eQianKunDuoBaoNotifyType.eQKDBNT_Integral:
                rewardList[stopIndex].UpdateState(true);
                UpdateEffectState();
                break;
            case (int)eQianKunDuoBaoNotifyType.eQKDBNT_History:
                UpdateRecord();
                break;
        }
    }

    /// <summary>
    /// The displayed integral is the pool value minus 3000. With 7000 the label reads 4000/3000,
    /// duobaoNum is 1, and the slider tweens from its current value to 1.333.
    /// </summary>
    void RandomStart()
    {
        stopBtn.SetActive(true);
        int integral = GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData.DuoBaoData.Integral;
        integral -= 3000;
        progressLabel.text = integral + "/3000";
        int duobaoNum = integral / 3000;
        int totalRewardCount = DataInstance<Tab_QianKunDuoBaoBase>.Instance.GetDataById(1).RewItemListList.Count;
        duobaoNum = Mathf.Min(totalRewardCount - GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData.DuoBaoData.RewList.Count, duobaoNum);
        duobaoCount.text = duobaoNum.ToString();
        duobaoCount.gameObject.SetActive(duobaoNum > 0);
        ts.from = slider.value;
        ts.to = integral / 3000.0f;
        ts.ResetToBeginning();
        ts.PlayForward();

        effectRoot6.SetActive(false);
        // Turning the effect root off and on again in one frame re-activates it, so its effect
        // plays again on every spin.
        effectRoot6.SetActive(true);
        effectRoot5.SetActive(integral >= 3000);

        SMDQianKunDuoBaoData data = GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData.DuoBaoData;
        // Each slot spans 60 degrees, since six slots make 360. The spin starts at the resting
        // slot's angle and ends 1800 degrees (five turns) past the target slot. Resting on 1 and
        // landing on 2 tweens z from -60 to -1920.
        int index = data.RewIndex;
        tr.from.z = -stopIndex * 60;
        tr.to.z = -1800 - index * 60;
        // Restores the full duration in case the last spin was cut short.
        tr.duration = trDuration;
        tr.ResetToBeginning();
        tr.PlayForward();

        effectRoot8.SetActive(false);
        effectRoot8.SetActive(true);

        GameManager.gameManager.SoundManager.PlaySoundEffect(22012, 1.0f);
    }

    /// <summary>
    /// Runs when the rotation tween finishes, both at natural end and after a forced stop. It
    /// stores the landed index for the next spin's start angle and for the Integral notice.
    /// </summary>
    void RandomEnd()
    {
        stopIndex = GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData.DuoBaoData.RewIndex;
        rewardList[stopIndex].SetEffectState(true);
        // Clearing isMoving before the request lets a new draw and the close button work again
        // straight away.
        isMoving = false;
        AddAndProcessCoroutine(GetReward());
    }

    /// <summary>
    /// Ignored unless a spin is running. Setting the duration to 0 makes the tween reach its end,
    /// and RandomEnd then runs through the finished callback.
    /// </summary>
    void RandomStop()
    {
        if (isMoving)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
            tr.duration = 0;
        }
    }

    /// <summary>
    /// Waits half a second after the wheel stops before asking the server to settle. The reply
    /// arrives as the Integral notice.
    /// </summary>
    IEnumerator GetReward()
    {
        yield return new WaitForSeconds(0.5f);
        CG_QianKunDuoBao msg = new CG_QianKunDuoBao();
        msg.Type = (int)eQianKunDuoBaoType.eQKDB_GetIntegral;
        NetworkSystem.Instance.SendMessage(msg);
    }

    // 活动剩余时间
    void UpdateLeftTime(object o)
    {
        // The timer passes an argument, but it is not used here.
        GC_QianKunDuoBao head = GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData;
        DateTime endtime = new DateTime(head.ActEndTime);
        DateTime dt = ServerTimeHelper.GetCurDateTime();
        if (endtime > dt)
        {
            // Splits the remaining seconds into parts. 90061 seconds gives 1 day, 1 hour, 1 minute
            // and 1 second.
            double totalSeconds = (endtime - dt).TotalSeconds;
            int day = (int)totalSeconds / 86400;
            int hour = (int)(totalSeconds % 86400) / 3600;
            int min = (int)(totalSeconds % 3600) / 60;
            int sec = (int)(totalSeconds % 60);
            leftTimeLabel.text = StrDictionary.GetClientDictionaryString(30002006, day, hour, min, sec);
        }
        else
        {
            leftTimeLabel.text = StrDictionary.GetClientDictionaryString(30002015);
            // Once the end time passes, the label shows the ended text and the timer removes
            // itself, so the countdown stops.
            TimerManager.Inst.RemoveTimer(timerId);
        }
    }

    /// <summary>
    /// Rebuilds the record rows from the pool's history list, reusing pooled row objects and adding
    /// new ones only when the list is longer than the pool.
    /// </summary>
    void UpdateRecord()
    {
        List<SMDHistoryDuoBaoData> data = GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData.HistoryDuoBaoData;
        // An empty or missing list shows the placeholder. A missing list returns before any row is
        // touched.
        noRecordObj.SetActive(data == null || data.Count == 0);
        if (data == null)
            return;

        // Reverse works in place on the pool's list, so the list object itself changes order.
        data.Reverse();
        for (int i = 0; i < data.Count; i++)
        {
            GameObject tempObj = null;
            if (i < recordObjList.Count)
            {
                tempObj = recordObjList[i];
            }
            else
            {
                tempObj = NGUITools.AddChild(recordGrid.gameObject, recordItem, false);
                recordObjList.Add(tempObj);
            }

            tempObj.SetActive(true);
            // Rows alternate backgrounds: even indexes show Bg.
            tempObj.transform.Find("Bg").gameObject.SetActive(i % 2 == 0);
            UILabel label = tempObj.GetComponentInChildren<UILabel>();
            // The item's quality colour comes first, then the name, from the table row looked up
            // by ItemId. When that row is missing, the label text is left as it was.
            Tab_CommonItem itemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(data[i].ItemId);
            if (itemData != null)
            {
                string itemName = Utils.GetFellowNameColor(itemData.Quality) + data[i].ItemName;
                label.text = StrDictionary.GetClientDictionaryString(30002009, data[i].Name, itemName);
            }
        }

        // Pooled rows beyond the current list length are hidden, not destroyed, so later lists can
        // reuse them.
        for (int i = data.Count; i < recordObjList.Count; i++)
        {
            recordObjList[i].SetActive(false);
        }

        recordGrid.Reposition();
    }

    void OnClickRecord()
    {
        // The panel opens at once. Its rows are filled when the server's History notice reaches
        // UpdateData.
        recordPanel.SetActive(true);

        CG_QianKunDuoBao msg = new CG_QianKunDuoBao();
        msg.Type = (int)eQianKunDuoBaoType.eQKDB_GetHistory;
        NetworkSystem.Instance.SendMessage(msg);
    }

    void OnCloseRecord()
    {
        recordPanel.SetActive(false);
    }

    void OnClickHelp()
    {
        string content = StrDictionary.GetClientDictionaryString(30002012);
        string title = StrDictionary.GetClientDictionaryString(30002007);
        HelpTipsUI.OpenWaitBox(title, content);
    }

    /// <summary>
    /// The sound plays on every click. During a spin the click only cuts the tween short, like
    /// RandomStop, so RandomEnd still claims the result, and a second click closes the panel.
    /// </summary>
    void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1.0f);

        if (isMoving)
        {
            tr.duration = 0;
            return;
        }

        UIManager.CloseUI(UIInfo.QianKunDuoBaoUI);
    }
}
