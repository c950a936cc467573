/*
 * Runs a timed ten-question quiz screen whose state is kept in step with the server. Opening the
 * screen sends a type 1 request. Each GC_WitCompete reply that arrives through the event manager
 * overwrites the counters and then does one of four things: resumes at the next unanswered
 * question, starts a 10-second intro countdown, starts the 3-second pause after an answer, or
 * shows the end summary. Update compares server time with three deadline fields, each guarded by a
 * static flag, to run the intro, the 12-second per-question timer and the pause; when they expire
 * it advances QuestionId or ends the quiz and requests the ranking. Picks go out as type 0
 * requests and timeouts or leaving mid-question as type 2, and a ranking reply fills a grid plus
 * the player's own row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;

/// <summary>
/// Component behind the quiz window. Every widget reference is taken by fixed index from the
/// attribute list in InitAttr, so the order of the prefab's lists must match those indices.
/// </summary>
public class ZhiLiBiPinUILogic : ComponentBase
{
    #region 成员变量


    //答题结束界面
    private UnityEngine.GameObject m_EndPanel;

    //答题结束界面的数据Label
    private UILabel m_EndMoney;
    private UILabel m_EndExp;

    //答题结束页面
    private UILabel m_questionCountDown;

    //答题界面
    private UnityEngine.GameObject m_AnswerPanel;

    //问题界面
    private UnityEngine.GameObject m_QuestionPanel;

    //奖励信息
    private UILabel m_GainMoneyLabel;

    private UILabel m_GainExpLabel;

    //当前积分label
    private UILabel m_GainScoreLabel;

    //题目内容页
    private UILabel m_TitleLabel;

    //题目当前与总题数页
    private UILabel m_TitleNumLabel;

    //4个选项信息
    private UnityEngine.GameObject m_Answer1;

    private UnityEngine.GameObject m_Answer2;
    private UnityEngine.GameObject m_Answer3;
    private UnityEngine.GameObject m_Answer4;

    //底部信息
    private UILabel m_BottomLabel;

    //低部倒计时回退图
    private UISprite m_BackWardBlue;

    /// <summary>
    /// Label and panel of the 10-second intro countdown. The panel is hidden in InitAttr and shown
    /// only while Update finds the intro deadline still ahead.
    /// </summary>
    private UILabel m_BackWardLabel;
    private UnityEngine.GameObject m_BackWardPanel;

    //进度显示label
    private UILabel m_percentCorrectLable;

    /// <summary>
    /// End-screen correct-count text, and the elapsed time worked out from the server's start and
    /// end timestamps.
    /// </summary>
    private UILabel m_endUIPercentCorrectLabel;
    private UILabel m_useTimeLabel;

    //答题记录界面
    private UIScrollView AnswerView;

    /// <summary>
    /// Template and table for answer-record entries. itemRoot01 and itemRoot02 are empty nodes
    /// created in Awake and handed to NGUITools.GetChild and HideChild as the holder nodes for
    /// record rows and rank rows.
    /// </summary>
    private UnityEngine.GameObject AnswerInfo;
    private UITable m_Table;
    private UnityEngine.GameObject itemRoot01;
    private UnityEngine.GameObject itemRoot02;


    /// <summary>
    /// Root of the per-question countdown. It is shown while that timer runs and hidden during the
    /// pause between questions.
    /// </summary>
    private UnityEngine.GameObject m_questionCountDownGo;


    //排行榜数据
    private UnityEngine.GameObject m_RankInfo;

    /// <summary>
    /// m_RankTag is the row template passed to GetChild when ShowRank fills m_RankGrid.
    /// </summary>
    private UIGrid m_RankGrid;
    private UIScrollView m_RankScrollView;
    private UnityEngine.GameObject m_RankTag;

    /// <summary>
    /// Tips object. Start shows it and the end summary hides it.
    /// </summary>
    private UnityEngine.GameObject m_TipsGo;


    /// <summary>
    /// myScore is the score synced from the server. MyRank is the player's zero-based index in the
    /// last ranking list, or -1 when the player is absent.
    /// </summary>
    private int myScore = 0;
    private int MyRank = -1;
    private long AlreadyGetExp = 0;
    /// <summary>
    /// Server timestamps for the start and end of the quiz. Their difference divided by 1000 is
    /// shown as elapsed seconds.
    /// </summary>
    private long m_endTime = 0;
    private long m_startAnswerTime = 0;

    /// <summary>
    /// The four option objects in on-screen order, so slot index 0..3 here matches the same index
    /// in randomAnswerList.
    /// </summary>
    private List<UnityEngine.GameObject> m_answerGoList = new List<UnityEngine.GameObject>(4);
    /// <summary>
    /// Question table ids for this player's quiz, taken from the server's topicList. QuestionId
    /// indexes into this list.
    /// </summary>
    private List<int> m_allQuestionList = new List<int>();

    /// <summary>
    /// The flags are static, so they outlive this component. OnDestroy clears three of them, while
    /// IsAnswerQuestion and the counters keep their values until the next server reply overwrites
    /// them.
    /// </summary>
    private static bool IsFirstJoin = false;

    /// <summary>
    /// Server-time deadline of the intro countdown. It is set to now plus FirstCountDown seconds
    /// when the player has answered nothing yet.
    /// </summary>
    private DateTime m_firstJoinCountDownDataTime = new DateTime();

    private static bool IsWaitNextQuestion = false;
    private DateTime m_waitNextQuestionCountDownDataTime = new DateTime();
    /// <summary>
    /// Seconds of pause after each answer before the next question appears. FirstCountDown is both
    /// the intro length in seconds and the total question count compared with AlreadyAnswerCount.
    /// </summary>
    private const int WaitToNextQuestTime = 3;
    private const int FirstCountDown = 10;

    /// <summary>
    /// IsAnswerQuestion blocks further picks once an answer or timeout has been sent, and every
    /// server reply clears it. IsStartQuestionCountDowm keeps the per-question timer running in
    /// Update.
    /// </summary>
    private static bool IsAnswerQuestion = false;
    private static bool IsStartQuestionCountDowm = false;
    /// <summary>
    /// Deadline of the current question, set in UpdateCurQuestionInfo to now plus 12 seconds.
    /// </summary>
    private DateTime m_curQuestionCountDownDataTime = new DateTime();

    /// <summary>
    /// Length of the server's replyList, that is, the number of questions already answered. It
    /// decides between going to the next question and ending the quiz.
    /// </summary>
    private static int AlreadyAnswerCount = 0;


    /// <summary>
    /// Right and wrong totals from the server. They drive the money formula and the correct-count
    /// text.
    /// </summary>
    private static int AnswerRightCount = 0;
    private static int AnswerWrongCount = 0;

    /// <summary>
    /// Hint shown during the pause while questions remain.
    /// </summary>
    private UnityEngine.GameObject m_waitNextQuestionGo;

    private UnityEngine.GameObject m_rankInfoPanel;

    private UICommonTitle m_title;

    /// <summary>
    /// Also marks whether setup has run: InitAttr binds widgets and hooks buttons only while this
    /// is null, so calling it again does not add duplicate click handlers.
    /// </summary>
    private AttributeList m_AttriList;

    /// <summary>
    /// Suffix appended when a money total of 100000 or more is shown divided by 10000.
    /// </summary>
    private string m_Wan;

    //打乱答案后排列的题目对应的Id
    private List<int> randomAnswerList = new List<int>();

    private int NowQuestionNum;
    private int NowCurStage;
    private long BackWordTime;

    /// <summary>
    /// Index into m_allQuestionList of the question on screen. It is set to 0 after the intro, to
    /// the answered count when resuming, and incremented after each pause.
    /// </summary>
    private int QuestionId;
    #endregion


    /// <summary>
    /// Binds widgets and creates the two holder nodes. It then calls OnEnable before Start, so the
    /// reply handlers are registered before the initial type 1 request goes out. The update timer
    /// is created last.
    /// </summary>
    public override void Awake()
    {
        m_Wan = StrDictionary.GetClientDictionaryString(1662033);
        InitAttr();

        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        if (itemRoot02 == null)
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);

        OnEnable();
        Start();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    void InitAttr()
    {
        if (m_AttriList == null)
        {
            m_AttriList = GetAttrList();

            //结束界面
            m_EndPanel = m_AttriList.m_lstGameObj[0];

            //答题界面
            m_AnswerPanel = m_AttriList.m_lstGameObj[1];

            m_QuestionPanel = m_AttriList.m_lstGameObj[2];

            // Options 1–4 sit at indices 3–6. m_answerGoList keeps them in that order so
            // UpdateAnswerOpt can address them by slot.
            m_Answer1 = m_AttriList.m_lstGameObj[3];
            m_Answer2 = m_AttriList.m_lstGameObj[4];
            m_Answer3 = m_AttriList.m_lstGameObj[5];
            m_Answer4 = m_AttriList.m_lstGameObj[6];
            m_answerGoList.Add(m_Answer1);
            m_answerGoList.Add(m_Answer2);
            m_answerGoList.Add(m_Answer3);
            m_answerGoList.Add(m_Answer4);

            m_BackWardPanel = m_AttriList.m_lstGameObj[7];
            // The intro countdown starts hidden.
            m_BackWardPanel.SetActive(false);
            m_waitNextQuestionGo = m_AttriList.m_lstGameObj[8];

            m_rankInfoPanel = m_AttriList.m_lstGameObj[9];

            AnswerView = m_AttriList.m_lstGameObj[10].GetComponent<UIScrollView>();
            AnswerInfo = m_AttriList.m_lstGameObj[11];
            m_Table = m_AttriList.m_lstGameObj[12].GetComponent<UITable>();
            m_questionCountDownGo = m_AttriList.m_lstGameObj[13];

            m_RankInfo = m_AttriList.m_lstGameObj[14];
            m_RankScrollView = m_AttriList.m_lstGameObj[15].GetComponent<UIScrollView>();
            m_RankGrid = m_AttriList.m_lstGameObj[16].GetComponent<UIGrid>();
            m_RankTag = m_AttriList.m_lstGameObj[17];

            m_TipsGo = m_AttriList.m_lstGameObj[18];


            m_title = this.CheckAndAddComp<UICommonTitle>(m_AttriList.m_lstGameObj[19]);
            m_title.Init((int)EUIID.UI_ZhiLiBiPin
                , true
                ,false,
                MONEYTYPE.MONEYTYPE_TIANZUANJIFEN,
                MONEYTYPE.MONEYTYPE_BIND_COIN,
                MONEYTYPE.MONEYTYPE_COIN,
                MONEYTYPE.None);



            //结束界面
            m_EndMoney = m_AttriList.m_lstLabel[0];
            m_EndExp = m_AttriList.m_lstLabel[1];

            m_questionCountDown = m_AttriList.m_lstLabel[2];

            m_GainMoneyLabel = m_AttriList.m_lstLabel[3];
            m_GainExpLabel = m_AttriList.m_lstLabel[4];
            m_GainScoreLabel = m_AttriList.m_lstLabel[5];

            m_TitleLabel = m_AttriList.m_lstLabel[6];
            m_TitleNumLabel = m_AttriList.m_lstLabel[7];

            m_BottomLabel = m_AttriList.m_lstLabel[8];
            m_BackWardLabel = m_AttriList.m_lstLabel[9];
            m_percentCorrectLable = m_AttriList.m_lstLabel[10];
            m_endUIPercentCorrectLabel = m_AttriList.m_lstLabel[11];
            m_useTimeLabel = m_AttriList.m_lstLabel[12];


            m_BackWardBlue = m_AttriList.m_lstSprite[0];


            // Button 0 requests the ranking, buttons 1–4 pass their own option object to
            // OnAnswerClick, button 5 closes the ranking and button 6 tries to close the whole
            // window.
            m_AttriList.m_lstUIButton[0].onClick.Add(new EventDelegate(AskForRank));

            m_AttriList.m_lstUIButton[1].onClick.Add(new EventDelegate((EventDelegate.CallbackWithGO) OnAnswerClick, m_Answer1));
            m_AttriList.m_lstUIButton[2].onClick.Add(new EventDelegate((EventDelegate.CallbackWithGO)OnAnswerClick, m_Answer2));
            m_AttriList.m_lstUIButton[3].onClick.Add(new EventDelegate((EventDelegate.CallbackWithGO)OnAnswerClick, m_Answer3));
            m_AttriList.m_lstUIButton[4].onClick.Add(new EventDelegate((EventDelegate.CallbackWithGO)OnAnswerClick, m_Answer4));
            m_AttriList.m_lstUIButton[5].onClick.Add(new EventDelegate(OnClickCloseRankPanel));
            m_AttriList.m_lstUIButton[6].onClick.Add(new EventDelegate(OnClickCloseZhiLiBiPinPanel));
        }
    }

    /// <summary>
    /// Sends the opening request (type 1). Its reply carries the topic list and the saved progress,
    /// which UpdateQuestionStage handles.
    /// </summary>
    private void Start()
    {
        CG_WitCompete vReq = new CG_WitCompete();
        vReq.type = 1;
        NetworkSystem.Instance.SendMessage(vReq);
        m_waitNextQuestionGo.SetActive(false);
        m_TipsGo.SetActive(true);
    }

    /// <summary>
    /// Registers handlers for question replies, answer-record lines and ranking data. OnDisable
    /// removes the same three, so the two lists must stay paired.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<GC_WitCompete>(EEventType.Event_GetQuestionData, UpdateQuestionStage);
        CEventManager.Instance.RegisterEvent<string>(EEventType.Event_UpdateDaTiAnswerInfo, UpdateAnswerInfo);
        CEventManager.Instance.RegisterEvent<List<RankActWitPlayerData>, int>(EEventType.Event_UpdateDaTiRankInfo, ShowRank);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_WitCompete>(EEventType.Event_GetQuestionData, UpdateQuestionStage);
        CEventManager.Instance.UnRegisterEvent<string>(EEventType.Event_UpdateDaTiAnswerInfo, UpdateAnswerInfo);
        CEventManager.Instance.UnRegisterEvent<List<RankActWitPlayerData>, int>(EEventType.Event_UpdateDaTiRankInfo, ShowRank);
    }

    /// <summary>
    /// Unregisters the handlers and clears the three timer flags. Because the flags are static,
    /// they would otherwise still be set for the next instance.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();

        m_answerGoList = null;

        IsFirstJoin = false;
        IsStartQuestionCountDowm = false;
        IsWaitNextQuestion = false;
    }

    //这个是根据服务器时间相减再算 而不是用服务器时间加计数
    public override void Update()
    {
        if (IsFirstJoin)
        {
            DateTime curTime = ServerTimeHelper.GetCurDateTime();
            if (curTime < m_firstJoinCountDownDataTime)
            {
                if (!m_BackWardPanel.activeSelf)
                {
                    m_BackWardPanel.SetActive(true);
                }
                // offTime.Seconds is only the seconds component, which is enough for a 10-second
                // span. For example, 7.4 s left shows 7 with a fill of 7 / 10 = 0.7.
                TimeSpan offTime = m_firstJoinCountDownDataTime - curTime;
 
                int curTimeS = offTime.Seconds;

                // The label and fill are rewritten only when the displayed second changes. nTime1
                // starts at -1 so the first tick always writes.
                if (nTime1 != curTimeS)
                {
                    nTime1 = curTimeS;
                    m_BackWardLabel.text = nTime1.ToString();

                    m_BackWardBlue.fillAmount = nTime1 / ((float)FirstCountDown);
                }
            }
            else
            {
                if (m_BackWardPanel.activeSelf)
                {
                    m_BackWardPanel.SetActive(false);
                }
                // Opens question 0 only if the answer panel is not already open, so a resumed quiz
                // that already showed its question is not reset.
                if (!m_AnswerPanel.activeSelf)
                {
                    QuestionId = 0;
                    UpdateCurQuestionInfo();
                    m_AnswerPanel.SetActive(true);
                }
                IsFirstJoin = false;
            }
        }

        if (IsStartQuestionCountDowm)
        {
            if (!m_questionCountDownGo.activeSelf)
            {
                m_questionCountDownGo.SetActive(true);
            }
            DateTime curTime = ServerTimeHelper.GetCurDateTime();
            if (curTime < m_curQuestionCountDownDataTime)
            {   
                TimeSpan offTime = m_curQuestionCountDownDataTime - curTime;
                int curTimeS = offTime.Seconds;


                if (nTime2 != curTimeS)
                {
                    nTime2 = curTimeS;

                    string color;
                    // More than 5 seconds left uses the first NGUI colour prefix; 5 or fewer uses
                    // the second.
                    if (curTimeS > 5)
                    {
                        color = "[5FFFB9FF]";
                    }
                    else
                    {
                        color = "[FF5D6BFF]";
                    }
                    m_questionCountDown.text = color + curTimeS.ToString();
                }
            }
            else
            {
                // The deadline has passed with no pick, so this reports a wrong answer and reveals
                // the correct option. The server's reply then starts the pause.
                if (!IsAnswerQuestion)
                {
                    AnswerWrong(true);
                }
                IsStartQuestionCountDowm = false;
            }
        }

        if (IsWaitNextQuestion)
        {
            // The question timer is hidden for the whole pause.
            if (m_questionCountDownGo.gameObject.activeSelf)
            {
                m_questionCountDownGo.SetActive(false);
            }

            DateTime curTime = ServerTimeHelper.GetCurDateTime();
            if (curTime < m_waitNextQuestionCountDownDataTime)
            {
                TimeSpan offTime = m_waitNextQuestionCountDownDataTime - curTime;
                if (offTime.Seconds != nTime3)
                {
                    nTime3 = offTime.Seconds;
                    m_BottomLabel.text = nTime3.ToString();
                }

                //显示下一题等待时间
                if (AlreadyAnswerCount < FirstCountDown)
                {
                    m_waitNextQuestionGo.SetActive(true);
                }
                //只要答完题  就把这关了
                else
                {
                    m_waitNextQuestionGo.SetActive(false);
                }
            }
            else
            {
                //等待时间结束 跳转到下一题
                if (AlreadyAnswerCount < FirstCountDown)
                {
                    QuestionId += 1;
                    UpdateCurQuestionInfo();
                }
                else
                {
                    UpdateQuestionEnd();
                    AskForRank();
                }
                m_waitNextQuestionGo.SetActive(false);
                IsWaitNextQuestion = false;
            }
        }
    }

    /// <summary>
    /// Switches from the answer panel to the end panel and fills the totals from the last
    /// server-synced counters.
    /// </summary>
    public void UpdateQuestionEnd()
    {
        m_AnswerPanel.SetActive(false);
        m_TipsGo.SetActive(false);

        //设置正确率
        m_endUIPercentCorrectLabel.text = StrDictionary.GetClientDictionaryString(91023, AnswerRightCount, FirstCountDown);

        //统计用时
        m_useTimeLabel.text = UITool.GetTimeFromSecond((int)(m_endTime - m_startAnswerTime) / 1000);

        // Money rates are read from the row of the current question, so m_allQuestionList must be
        // non-empty and QuestionId must be in range.
        Tab_WitCompete nowQuestionData = DataInstance<Tab_WitCompete>.Instance.GetDataById(m_allQuestionList[QuestionId]);

        // For example, Money 500, Coefficient 0.5, 7 right and 3 wrong gives 3500 + 1750 × 0.5 =
        // 4250. A total of 150000 would show as 15 plus the suffix.
        float allMoney = (AnswerRightCount * nowQuestionData.Money + AnswerWrongCount * nowQuestionData.Money * nowQuestionData.Coefficient);
        //万为单位显示
        if (allMoney >= 100000)
            m_EndMoney.text = (allMoney / 10000).ToString() + m_Wan;
        else
        {
            m_EndMoney.text = allMoney.ToString();
        }

        m_EndExp.text = Utils.GetExpString(AlreadyGetExp);

        m_GainScoreLabel.text = myScore.ToString();
        m_EndPanel.SetActive(true);
    }

    /// <summary>
    /// Adds one answer-record line to the table and scrolls so the newest entry stays visible.
    /// </summary>
    public void UpdateAnswerInfo(string Info)
    {
        // The scroll view and its clip offset are reset both before and after adding, so the view
        // always starts from its origin.
        AnswerView.transform.localPosition = new Vector3(0, 0, 0);
        AnswerView.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);
        var ChildGo = NGUITools.GetChild(m_Table, itemRoot01, AnswerInfo);
        QuestionAnswerInfo questionAnswerInfo = this.CheckAndAddComp<QuestionAnswerInfo>(ChildGo);
        questionAnswerInfo.InitAnswer(Info);
        m_Table.Reposition();

        var label = questionAnswerInfo.transform.Find("Label").GetComponent<UILabel>();
        // If the new entry's bottom reaches past the visible panel height, the table is moved up
        // by the overflow so the entry remains in view.
        if ((label.localSize.y - questionAnswerInfo.transform.localPosition.y) >= (AnswerView.panel.height + (m_Table.transform.localPosition.y - 97)))
        {
            float y = label.localSize.y - questionAnswerInfo.transform.localPosition.y - AnswerView.panel.height + 112;
            m_Table.transform.localPosition = new Vector3(m_Table.transform.localPosition.x, y, m_Table.transform.localPosition.z);
        }

        AnswerView.transform.localPosition = new Vector3(0, 0, 0);
        AnswerView.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);
    }

    //这个是请求答案返回 一开始也会请求
    public void UpdateQuestionStage(GC_WitCompete vMsg)
    {
        var vData = vMsg.WitComData;
        // Every reply unlocks answering again. OnAnswerClick and the close dialog check this flag.
        IsAnswerQuestion = false;

        #region 数值同步
        // The counters are replaced with the server's values each time rather than counted
        // locally.
        AlreadyAnswerCount = vData.replyList.Count;
        myScore = vData.Value;
        AnswerRightCount = vData.ReplyTrueCount;
        AnswerWrongCount = vData.ReplyFalseCount;
        AlreadyGetExp = vData.SumExp;

        m_endTime = vData.EndTime;
        m_startAnswerTime = vData.witTime;
        #endregion

        #region 逻辑处理
        switch (vMsg.type)
        {
            // Types 0 and 2 are handled the same way: stop the question timer and start the
            // 3-second pause. When the pause ends, Update advances or ends the quiz.
            case 0:
                {
                    IsStartQuestionCountDowm = false;
                    DateTime dtNow = ServerTimeHelper.GetCurDateTime();
                    TimeSpan ts = new TimeSpan(0, 0, WaitToNextQuestTime);
                    m_waitNextQuestionCountDownDataTime = dtNow + ts;
                    IsWaitNextQuestion = true;
                }
                break;

            // Type 1 carries the topic list. If every question is answered, the summary shows at
            // once. If some are answered, the quiz resumes at the first unanswered one; for
            // example, 4 answered gives QuestionId 4, shown as question 5 of 10.
            case 1:
                {
                    m_allQuestionList = vMsg.topicList;
                    //答题完成可以直接跳转到最终
                    if (AlreadyAnswerCount >= FirstCountDown)
                    {
                        UpdateQuestionEnd();
                    }
                    else if (AlreadyAnswerCount > 0)
                    {
                        QuestionId = AlreadyAnswerCount;
                        UpdateCurQuestionInfo();
                        m_AnswerPanel.SetActive(true);
                    }
                }
                break;

            case 2:
                {
                    IsStartQuestionCountDowm = false;
                    DateTime dtNow = ServerTimeHelper.GetCurDateTime();
                    TimeSpan ts = new TimeSpan(0, 0, WaitToNextQuestTime);
                    m_waitNextQuestionCountDownDataTime = dtNow + ts;
                    IsWaitNextQuestion = true;
                }
                break;
        }

        //刚加入倒计时
        if (AlreadyAnswerCount == 0)
        {
            DateTime dtNow = ServerTimeHelper.GetCurDateTime();
            TimeSpan ts = new TimeSpan(0, 0, FirstCountDown);
            m_firstJoinCountDownDataTime = dtNow + ts;
            IsFirstJoin = true;
        }
        #endregion


        #region 动态数据刷新
        AnswerView.transform.localPosition = new Vector3(0, 0, 0);
        AnswerView.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);


        //奖励界面数据
        Tab_WitCompete nowQuestionData = DataInstance<Tab_WitCompete>.Instance.GetDataById(m_allQuestionList[QuestionId]);

        float allMoney =(AnswerRightCount * nowQuestionData.Money + AnswerWrongCount * nowQuestionData.Money * nowQuestionData.Coefficient);
        //万为单位显示
        if (allMoney >= 100000) 
            m_GainMoneyLabel.text = (allMoney / 10000).ToString() + m_Wan;
        else
        {
            m_GainMoneyLabel.text = allMoney.ToString();
        }
        m_GainExpLabel.text = Utils.GetExpString(AlreadyGetExp);

        m_percentCorrectLable.text = StrDictionary.GetClientDictionaryString(91023, AnswerRightCount, FirstCountDown);

        AnswerView.transform.localPosition = new Vector3(0, 0, 0);
        AnswerView.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);
        #endregion
    }


    /// <summary>
    /// Fills the question at QuestionId with shuffled options, then starts its 12-second timer.
    /// </summary>
    public void UpdateCurQuestionInfo()
    {
        Tab_WitCompete nowQuestionData = DataInstance<Tab_WitCompete>.Instance.GetDataById(m_allQuestionList[QuestionId]);
        if (nowQuestionData != null)
        {
            // The number is shown one-based, so QuestionId 0 appears as 1 of 10.
            m_TitleNumLabel.text = StrDictionary.GetClientDictionaryString(91000, QuestionId + 1, FirstCountDown);
            m_TitleLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(nowQuestionData.QuestionDic);


            //将选项随机排列
            randomAnswerList.Clear();


            // The answers are shuffled twice. The row needs at least four answer ids because
            // indices 0–3 are read next. randomAnswerList keeps the shuffled order so a clicked
            // slot can be mapped back to its answer id.
            randomAnswerList = GetRandomList(GetRandomList(nowQuestionData.AnswerList));

            string Answer1 = StrDictionary.GetClientDictionaryString_WithNameSex(randomAnswerList[0]);
            string Answer2 = StrDictionary.GetClientDictionaryString_WithNameSex(randomAnswerList[1]);
            string Answer3 = StrDictionary.GetClientDictionaryString_WithNameSex(randomAnswerList[2]);
            string Answer4 = StrDictionary.GetClientDictionaryString_WithNameSex(randomAnswerList[3]);

            // Each option has Normal, Wrong and Right variants carrying the same text, so changing
            // the marking never shows text from another question.
            m_Answer1.transform.Find("Normal/Answer").GetComponent<UILabel>().text = Answer1;
            m_Answer1.transform.Find("Wrong/Answer").GetComponent<UILabel>().text = Answer1;
            m_Answer1.transform.Find("Right/Answer").GetComponent<UILabel>().text = Answer1;
            m_Answer2.transform.Find("Normal/Answer").GetComponent<UILabel>().text = Answer2;
            m_Answer2.transform.Find("Wrong/Answer").GetComponent<UILabel>().text = Answer2;
            m_Answer2.transform.Find("Right/Answer").GetComponent<UILabel>().text = Answer2;
            m_Answer3.transform.Find("Normal/Answer").GetComponent<UILabel>().text = Answer3;
            m_Answer3.transform.Find("Wrong/Answer").GetComponent<UILabel>().text = Answer3;
            m_Answer3.transform.Find("Right/Answer").GetComponent<UILabel>().text = Answer3;
            m_Answer4.transform.Find("Normal/Answer").GetComponent<UILabel>().text = Answer4;
            m_Answer4.transform.Find("Wrong/Answer").GetComponent<UILabel>().text = Answer4;
            m_Answer4.transform.Find("Right/Answer").GetComponent<UILabel>().text = Answer4;

            // All four slots go back to the normal state, which clears the markings from the
            // previous question.
            for (int i = 0; i < 4; i++)
            {
                UpdateAnswerOpt(i, (int)AnswerCorrectStage.NormalState);
            }
        }

        DateTime dtNow = ServerTimeHelper.GetCurDateTime();
        TimeSpan ts = new TimeSpan(0, 0,12);
        m_curQuestionCountDownDataTime = dtNow + ts;
        IsStartQuestionCountDowm = true;
    }

    //正确：0  错误：1  
    public void UpdateAnswerOpt(int AnswerId, int answerCorrectStage)
    {
        switch (answerCorrectStage)
        {
            //这个正确其实是玩家错误的玩家选择的               因为玩家选择标记和原状态色一样
            case (int)AnswerCorrectStage.TureAnser:
                {
                    m_answerGoList[AnswerId].transform.Find("Wrong").gameObject.SetActive(true);
                    m_answerGoList[AnswerId].transform.Find("Right").gameObject.SetActive(false);
                    break;
                }

            //这个错误其实是玩家正确的玩家选择的               因为玩家选择标记和错误状态色一样
            case (int)AnswerCorrectStage.FalseAnswer:
                {
                    m_answerGoList[AnswerId].transform.Find("Right").gameObject.SetActive(true);
                    m_answerGoList[AnswerId].transform.Find("Wrong").gameObject.SetActive(false);
                    break;
                }
            //选择时初始状态
            case (int)AnswerCorrectStage.NormalState:
                {
                    m_answerGoList[AnswerId].transform.Find("Wrong").gameObject.SetActive(false);
                    var rightTransform = m_answerGoList[AnswerId].transform.Find("Right");
                    if (rightTransform != null)
                    {
                        rightTransform.gameObject.SetActive(false);

                        //用于设置玩家不管选什么都会将正确选项显示的提示
                        var otherRightTransform = rightTransform.Find("Right");
                        if (otherRightTransform != null)
                        {
                            otherRightTransform.gameObject.SetActive(true);
                        }
                    }


                    break;
                }

            //没选却选项正确状态
            case (int)AnswerCorrectStage.TrueAnserButNoselect:
                {
                    //用于设置玩家不选择任何选项时服务器会帮玩家回答错误  但错误时直接显示正确选项的配置
                    var rightTransform = m_answerGoList[AnswerId].transform.Find("Right");
                    if (rightTransform != null)
                    {
                        rightTransform.gameObject.SetActive(true);

                        //取消不管选什么都会将正确选项显示的提示
                        var otherRightTransform = rightTransform.Find("Right");
                        if (otherRightTransform != null)
                        {
                            otherRightTransform.gameObject.SetActive(false);
                        }
                    }

                    // Wrong is hidden so only the correct marking shows on this slot.
                    m_answerGoList[AnswerId].transform.Find("Wrong").gameObject.SetActive(false);
                    break;
                }
        }

    }

    /// <summary>
    /// The clicked object's name must parse as 1–4. It becomes a slot index, which randomAnswerList
    /// maps to the answer id sent to the server.
    /// </summary>
    public void OnAnswerClick(UnityEngine.GameObject AnswerGo)
    {
        // Clicks are ignored once this question has been answered or has timed out, and during the
        // pause.
        if (IsAnswerQuestion || IsWaitNextQuestion)
        {
            return;
        }
        IsAnswerQuestion = true;
        int answerId = int.Parse(AnswerGo.name) - 1;
        int answerTab = randomAnswerList[answerId];

        //回答了问题
        CG_WitCompete vReq = new CG_WitCompete();
        // The type 0 request carries the question id and the chosen answer id.
        vReq.tabId = m_allQuestionList[QuestionId];
        vReq.sel = answerTab;
        vReq.type = 0;
        NetworkSystem.Instance.SendMessage(vReq);

        // While the wait after an answer is running, a pick is neither sent nor highlighted.
        if (!IsWaitNextQuestion)
        {
            Tab_WitCompete nowQuestionData = DataInstance<Tab_WitCompete>.Instance.GetDataById(m_allQuestionList[QuestionId]);
            // The marking is decided locally from the table's correct answer, before the server
            // replies. As described in UpdateAnswerOpt, a correct pick uses FalseAnswer, which
            // shows Right.
            int isRight = (answerTab == nowQuestionData.CorrectANswer) ? (int)AnswerCorrectStage.FalseAnswer : (int)AnswerCorrectStage.TureAnser;

            UpdateAnswerOpt(answerId, isRight);
            //玩家未选择的答案选项设置为正确状态  //但前提是玩家错误了
            if (isRight == (int)AnswerCorrectStage.TureAnser)
            {
                //遍历查找未选择的选项并将其设置为正确答案状态
                ShowRightAnswerOnSelectWrong();
            }
        }
    }


    //用于玩家答错时显示正确选项(同时已选项为错误选项)
    private void ShowRightAnswerOnSelectWrong()
    {
        Tab_WitCompete nowQuestionData = DataInstance<Tab_WitCompete>.Instance.GetDataById(m_allQuestionList[QuestionId]);

        for (int i = 0; i < randomAnswerList.Count; i++)
        {
            if (randomAnswerList[i] == nowQuestionData.CorrectANswer)
            {
                UpdateAnswerOpt(i, (int)AnswerCorrectStage.TrueAnserButNoselect);
                break;
            }
        }
    }

    /// <summary>
    /// Sends a type 2 request for the current question with no chosen answer. Update passes
    /// isTimeOut to reveal the correct option; the close dialog calls it without the flag.
    /// </summary>
    public void AnswerWrong(bool isTimeOut = false)
    {
        if (isTimeOut)
        {
            ShowRightAnswerOnSelectWrong();
        }

        // Blocks further clicks on this question until the server reply clears the flag.
        IsAnswerQuestion = true;


        //没回答时回答错误
        CG_WitCompete vReq = new CG_WitCompete();
        vReq.tabId = m_allQuestionList[QuestionId];
        vReq.type = 2;
        NetworkSystem.Instance.SendMessage(vReq);
    }


    /// <summary>
    /// Last second value written by each of the three Update timers (intro, question, pause). The
    /// value -1 forces the first write.
    /// </summary>
    private int nTime1 = -1;
    private int nTime2 = -1;
    private int nTime3 = -1;
    /// <summary>
    /// Rebuilds the ranking rows from the server list, then fills the player's own row from local
    /// player data plus curPlayerScore.
    /// </summary>
    public void ShowRank(List<RankActWitPlayerData> m_rankActWitPlayerData, int curPlayerScore)
    {
        MyRank = GetMyRank(m_rankActWitPlayerData);

        var childItem = m_RankGrid.GetChildList();
        //先隐藏所有排名
        for (int i = 0; i < childItem.Count; i++)
        {
            childItem[i].Find("Num1").gameObject.SetActive(false);
            childItem[i].Find("Num2").gameObject.SetActive(false);
            childItem[i].Find("Num3").gameObject.SetActive(false);
            childItem[i].Find("Bg").gameObject.SetActive(false);
            NGUITools.HideChild(itemRoot02, childItem[i].gameObject);
        }

        for (int i = 0; i < m_rankActWitPlayerData.Count; i++)
        {
            // Each entry takes a row from GetChild with the template; its position is the list
            // index plus one.
            UnityEngine.GameObject ChildGo = NGUITools.GetChild(m_RankGrid.gameObject, itemRoot02, m_RankTag);
            ChildGo.transform.Find("Rank").GetComponent<UILabel>().text = (i + 1).ToString();

            string vipString;
            int vipLel = m_rankActWitPlayerData[i].VipLv;
            if (vipLel <= 0)
            {
                vipString = "";
            }
            else
            {
                vipString = StrDictionary.GetClientDictionaryString(91030, vipLel);
            }
            ChildGo.transform.Find("VIP").GetComponent<UILabel>().text = vipString;
            ChildGo.transform.Find("TelvarelJie").GetComponent<UISprite>().spriteName = UITool.GetTelvarelJieSprite(m_rankActWitPlayerData[i].Realm);
            ChildGo.transform.Find("Name").GetComponent<UILabel>().text = m_rankActWitPlayerData[i].UserName;

            // The top three positions get their medal object and all others the plain background.
            // Markers were reset above, so reused rows do not keep an old one.
            if((i + 1) == 1)
            {
                ChildGo.transform.Find("Num1").gameObject.SetActive(true);
            }
            else if((i + 1) == 2)
            {
                ChildGo.transform.Find("Num2").gameObject.SetActive(true);
            }
            else if ((i + 1) == 3)
            {
                ChildGo.transform.Find("Num3").gameObject.SetActive(true);
            }
            else
            {
                ChildGo.transform.Find("Bg").gameObject.SetActive(true);
            }

            ChildGo.transform.Find("JiFen").GetComponent<UILabel>().text = m_rankActWitPlayerData[i].Value.ToString();
            ChildGo.transform.Find("PercentCorrect").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(91023, m_rankActWitPlayerData[i].ReplyTrueCount, FirstCountDown);
            ChildGo.SetActive(true);
        }

        m_RankInfo.transform.Find("Title").gameObject.SetActive(true);
        m_RankInfo.transform.Find("MyRank/1/Num1").gameObject.SetActive(false);
        m_RankInfo.transform.Find("MyRank/1/Num2").gameObject.SetActive(false);
        m_RankInfo.transform.Find("MyRank/1/Num3").gameObject.SetActive(false);
        // MyRank is zero-based. If the player is absent or at index 20 or above, a dictionary text
        // replaces the number. For example, index 1 shows medal Num2 and rank 2.
        if (MyRank == -1 || MyRank >= 20)
        {
            m_RankInfo.transform.Find("MyRank/1/Rank").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662375);
        }
        else
        {
            if (MyRank < 3)
            {
                m_RankInfo.transform.Find("MyRank/1/Num" + (MyRank + 1).ToString()).gameObject.SetActive(true);
            }
            m_RankInfo.transform.Find("MyRank/1/Rank").GetComponent<UILabel>().text = (MyRank + 1).ToString();
        }

        string myvipString;
        if (GameManager.gameManager.PlayerDataPool.VipLvl <= 0)
        {
            myvipString = "";
        }
        else
        {
            myvipString = StrDictionary.GetClientDictionaryString(91030, GameManager.gameManager.PlayerDataPool.VipLvl);
        }
        m_RankInfo.transform.Find("MyRank/1/VIP").GetComponent<UILabel>().text = myvipString;

        var m_realmData= GameManager.gameManager.PlayerDataPool.RealmData;
        m_RankInfo.transform.Find("MyRank/1/TelvarelJie").GetComponent<UISprite>().spriteName = UITool.GetTelvarelJieSprite(m_realmData.Level);
        m_RankInfo.transform.Find("MyRank/1/Name").GetComponent<UILabel>().text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;

        m_RankInfo.transform.Find("MyRank/1/JiFen").GetComponent<UILabel>().text = curPlayerScore.ToString();
        // The own row's correct count uses the local AnswerRightCount, not a list entry.
        m_RankInfo.transform.Find("MyRank/1/PercentCorrect").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(91023, AnswerRightCount, FirstCountDown);
        m_RankInfo.SetActive(true);

        // The grid is repositioned and the scroll reset after all rows are active, so the layout
        // includes the new entries.
        m_RankGrid.Reposition();
        m_RankScrollView.ResetPosition();
    }

    /// <summary>
    /// Plays a click sound and sends the ranking request. ShowRank is registered for the rank event
    /// that carries the result.
    /// </summary>
    public void AskForRank()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_ActWitRank vReq = new CG_ActWitRank();
        NetworkSystem.Instance.SendMessage(vReq);
    }



    public void OnClickCloseRankPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        m_RankInfo.SetActive(false);
    }

    /// <summary>
    /// Closing is immediate during the intro or after all ten questions. Otherwise a confirm box
    /// appears first, and on confirmation the unanswered current question is reported as wrong.
    /// </summary>
    void OnClickCloseZhiLiBiPinPanel()
    {
        if (IsFirstJoin || AlreadyAnswerCount >= FirstCountDown)
        {
            UIManager.CloseUI((int)EUIID.UI_ZhiLiBiPin);
        }
        else
        {
            string str1 = StrDictionary.GetClientDictionaryString(91006);
            string str2 = StrDictionary.GetClientDictionaryString(49008);
            MessageBoxLogic.OpenOKCancelBox(str1, str2, () =>
            {
                // Skipped if a pick or timeout was already sent, so the question is not reported
                // twice.
                if (!IsAnswerQuestion)
                {
                    AnswerWrong();
                }
                UIManager.CloseUI((int)EUIID.UI_ZhiLiBiPin);
            });
        }
    }

    /// <summary>
    /// Linear search by the main player's GUID. It returns the zero-based index of the first match,
    /// or -1.
    /// </summary>
    public int GetMyRank(List<RankActWitPlayerData> vCurRank)
    {
        int vCurRankIndex = -1;
        for (int i = 0; i < vCurRank.Count; i++)
        {
            if (vCurRank[i].UserGuid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
            {
                vCurRankIndex = i;
                break;
            }
        }

        return vCurRankIndex;
    }


    /// <summary>
    /// Builds a new list by inserting each element at a random index below the current count; the
    /// input list is left unchanged. For example, [a,b,c] goes a→[a], then b→[b,a], then c→[c,b,a]
    /// or [b,c,a].
    /// </summary>
    public List<int> GetRandomList(List<int> oldList)
    {
        System.Random gNumrandom = new System.Random();
        List<int> randomList = new List<int>();
        for (int i = 0; i < oldList.Count; i++)
        {
            randomList.Insert(gNumrandom.Next(randomList.Count), oldList[i]);
        }
        return randomList;
    }
}
