/*
 * Shows a stage HUD with a totem state and countdown, a scene point progress bar and a leave
 * countdown. Init fills every part from WorldBossData, PlayerDataPool and the stored EndTime; the
 * totem events re-run it, while point changes redo only the bar. An update timer made in Awake
 * calls Update, which rebuilds the totem labels when the state differs from CurState and otherwise
 * only refreshes the countdown. EndTime stays -1, which hides the leave countdown, until
 * InitLeaveTime gets a time.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using System.Collections.Generic;
using UnityEngine;

public class YiLuoZhanTelvarelStageUILogic : ComponentBase
{
    private UIProgressBar Bar;

    private UILabel ValueLabel;
    private UILabel Desc;
    private UILabel StateLabel;
    private UILabel CountDownLabel;
    private UILabel CountDownDesc;
    private UILabel TuTengDesc;
    private UILabel TimeLabel;

    private int Count = 0;
    private GameObject TimePanel;
    private int CurState = 0;
    private long EndTime = -1;

    Dictionary<int, UILabel> m_TimeDic = new Dictionary<int, UILabel>();

    private WorldBossData BossData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }

    public override void Awake()
    {
        TimePanel = transform.Find("TimePanel").gameObject;
        AttributeList attList = GetAttrList();
        List<UILabel> labels = attList.m_lstLabel;
        // Widgets come by index: object 0 holds the bar, and labels 0 to 6 are value, description,
        // state, countdown, countdown caption, TuTengDesc and leave time.
        Bar = attList.m_lstGameObj[0].GetComponent<UIProgressBar>();
        ValueLabel = labels[0];
        Desc = labels[1];
        StateLabel = labels[2];
        CountDownLabel = labels[3];
        CountDownDesc = labels[4];
        TuTengDesc = labels[5];
        TimeLabel = labels[6];

        // OnEnable is called here so Init runs once after the lookups above, all of which it
        // needs.
        OnEnable();
        this.CreateUpdateTimer(UpdateTimerType.OneThousand);
    }



    public override void OnEnable()
    {
        Init();
        CEventManager.Instance.RegisterEvent(EEventType.Event_TuTengChange, Init);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ScenePointChanged, InitScenePoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshTuTeng, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_TuTengChange, Init);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ScenePointChanged, InitScenePoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshTuTeng, Init);
    }

    public void OnShow()
    {
        if (IsInited)
        {
            Init();
        }
    }

    public override void Update()
    {
        ResetTimeLabel();

        int nTuTengState = BossData.GetTuTengState();
        if (nTuTengState != CurState)
        {
            InitPanel(nTuTengState);
        }
        else
        {
            RefreshTuTengTime();
        }
    }

    public void Init()
    {
        int nState = BossData.GetTuTengState();
        InitPanel(nState);
        InitScenePoint();

        // Passing the stored EndTime keeps any leave countdown running across re-inits.
        InitLeaveTime(EndTime);

        UIManager.SetLabel(Desc, StrDictionary.GetClientDictionaryString(46308));
    }

    //圖騰
    private void InitPanel(int nState)
    {
        CurState = nState;

        // State 0 picks 46311 and 46314 with quality color 5, state 1 picks 46310 and 46312 with
        // color 5, and any other state picks 46310 and 46313 with color 1.
        int nLabelId = -1;
        int nLabelId2 = -1;
        string color = null;
        if (nState == 0)
        {
            nLabelId = 46311;
            nLabelId2 = 46314;
            color = ColorManager.ItemQualityColor[5];
        }
        else if (nState == 1)
        {
            nLabelId = 46310;
            nLabelId2 = 46312;
            color = ColorManager.ItemQualityColor[5];
        }
        else
        {
            nLabelId = 46310;
            nLabelId2 = 46313;
            color = ColorManager.ItemQualityColor[1];
        }
        UIManager.SetLabel(StateLabel, ChatTool.SetTextColor(color, StrDictionary.GetClientDictionaryString(nLabelId2)));
        UIManager.SetLabel(CountDownDesc, StrDictionary.GetClientDictionaryString(nLabelId));

        RefreshTuTengTime();
    }
    

    //积分
    private void InitScenePoint()
    {
        Count = GameManager.gameManager.PlayerDataPool.ScenePoint;

        // Shows the points still missing to 100, never below zero: 30 points gives "70/100" and a
        // bar of 0.7, while 120 points gives "0/100" and 0.
        int n = Mathf.Max(0, 100 - GameManager.gameManager.PlayerDataPool.ScenePoint);
        float fn = n * 1.0f / 100;

        UIManager.SetLabel(ValueLabel, n.ToString() + "/100");

        Bar.Set(fn, true);
    }

    //离开倒计时
    public void InitLeaveTime(long lTime)
    {
        EndTime = lTime;

        if (EndTime > ServerTimeHelper.CurServerTime)
        {
            TimePanel.SetActive(true);

            // The remaining time is divided by 1000 and one is added, with at least 1 shown, so
            // 4500 left gives 5 and 1000 gives 2.
            UIManager.SetLabel(TimeLabel, StrDictionary.GetClientDictionaryString(46007, Mathf.Max(1, (EndTime - ServerTimeHelper.CurServerTime) / 1000 + 1)));
        }
        else
        {
            TimePanel.SetActive(false);
        }
    }

    private int nTime1 = -1;
    private void ResetTimeLabel()
    {
        if (EndTime < 0)
            return;

        float n = Mathf.Max(1, (EndTime - ServerTimeHelper.CurServerTime) / 1000 + 1);
        // Labels are rewritten only when the whole count changes, and once EndTime has passed the
        // count holds at 1.
        if (nTime1 != (int)n)
        {
            nTime1 = (int)(n);
            UIManager.SetLabel(TimeLabel, StrDictionary.GetClientDictionaryString(46007, n));
            // This uncolored countdown is overwritten in the same Update by InitPanel or
            // RefreshTuTengTime, which color it.
            UIManager.SetLabel(CountDownLabel, Utils.GetTimeStrByMilSec(BossData.GetTuTengLeftTime()));
        }
    }

    private void RefreshTuTengTime()
    {
        // Color 1 is used while TuTengLifeTime is still ahead of server time, and color 5 after
        // that.
        string color = BossData.TuTengLifeTime > ServerTimeHelper.CurServerTime ? ColorManager.ItemQualityColor[1] : ColorManager.ItemQualityColor[5];
        UIManager.SetLabel(CountDownLabel, ChatTool.SetTextColor(color, Utils.GetTimeStrByMilSec(BossData.GetTuTengLeftTime())));
    }
}
