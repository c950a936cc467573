/*
 * Shows the brawl instance's status board: kill scores, stage, score and experience, formatted
 * from dictionary strings loaded once in Awake. A countdown appears when the countdown event
 * delivers an end time. Update, run through the one-second update timer, then counts it down
 * against server time and hides it once the time has passed. The event is registered on enable and
 * unregistered on disable.
 */
using Shark;
using System.Linq;
using UnityEngine;

/// <summary>
/// 培养副本
/// </summary>
public class BrawlCopySceneStageUILogic : ComponentBase
{
    public UILabel m_Title;

    public UILabel BrawlCSTarget;
    public UILabel BrawlCSPlayerKill;
    public UILabel BrawlCSMonsterKill;
    public UILabel BrawlCSStage;
    public UILabel BrawlCSScore;
    public UILabel BrawlCSExp;

    private GameObject m_CountDown;
    public UILabel m_CountDownNumLabel;
    private long m_LeaveTime;

    /// <summary>
    /// Format templates for the six status lines, loaded once from client dictionary ids 2003158 to
    /// 2003163.
    /// </summary>
    private string m_Str1;
    private string m_Str2;
    private string m_Str3;
    private string m_Str4;
    private string m_Str5;
    private string m_Str6;

    public override void Awake()
    {
        m_Str1 = StrDictionary.GetClientDictionaryString(2003158);
        m_Str2 = StrDictionary.GetClientDictionaryString(2003159);
        m_Str3 = StrDictionary.GetClientDictionaryString(2003160);
        m_Str4 = StrDictionary.GetClientDictionaryString(2003161);
        m_Str5 = StrDictionary.GetClientDictionaryString(2003162);
        m_Str6 = StrDictionary.GetClientDictionaryString(2003163);

        m_CountDown = transform.Find("CountDown").gameObject;

        var vAttr = GetAttrList();
        var vLabels = vAttr.m_lstLabel;
        m_Title = vLabels[0];
        BrawlCSTarget = vLabels[1];
        BrawlCSPlayerKill = vLabels[2];
        BrawlCSMonsterKill = vLabels[3];
        BrawlCSStage = vLabels[4];
        BrawlCSScore = vLabels[5];
        BrawlCSExp = vLabels[6];
        m_CountDownNumLabel = vLabels[7];

        // Runs the enable logic after the labels are bound, since UpdateCopySceneStage writes to
        // them.
        OnEnable();
        //每隔1000毫秒更新一次
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_ShowBrawlCountDown, ShowBrawlCountDown);
        UpdateCopySceneStage();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_ShowBrawlCountDown, ShowBrawlCountDown);
    }

    /// <summary>
    /// Last whole-second value shown, so the label is rewritten only when the second changes.
    /// </summary>
    private int nTime1 = -1;
    public override void Update()
    {
        //清理Buff倒计时
        if (m_CountDown.activeSelf)
        {
            // m_LeaveTime is read as DateTime ticks. The gap to server time is truncated to whole
            // seconds, so 2.7 seconds left shows 2, and 0.4 seconds past the end gives 0 and still
            // shows.
            int nLeftTime = (int)(new System.DateTime(m_LeaveTime) - ServerTimeHelper.GetCurDateTime()).TotalSeconds;
            if (nTime1 != nLeftTime)
            {
                nTime1 = nLeftTime;
                // The countdown hides once the remaining time is a full second or more past the
                // end.
                if (nLeftTime < 0)
                {
                    m_CountDown.SetActive(false);
                }
                else
                {
                    m_CountDownNumLabel.text = nLeftTime.ToString();
                }
            }
        }
    }

    private void UpdateCopySceneStage()
    {
        // The title comes from copy-scene limit row 60.
        var limitData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(60);
        if(limitData != null)
            m_Title.text = limitData.Name;

        BrawlCSData data = GameManager.gameManager.PlayerDataPool.BrawlCSData;

        BrawlCSTarget.text = m_Str1;

        BrawlCSPlayerKill.text = string.Format(m_Str2, data.PlayerKillScore);
        BrawlCSMonsterKill.text = string.Format(m_Str3, data.MonsterKillScore);
        BrawlCSStage.text = string.Format(m_Str4, data.CurStage, data.TotalStage);
        // The shown score is capped at the total. For example, a current score of 120 with a total
        // of 100 displays as 100 of 100.
        int min = Mathf.Min(data.CurScore, data.TotalScore);
        BrawlCSScore.text = string.Format(m_Str5, min, data.TotalScore);
        BrawlCSExp.text = string.Format(m_Str6, Utils.GetExpString(data.Exp));
    }

    /// <summary>
    /// Event handler: shows the countdown and stores the end time. The next Update writes the
    /// number.
    /// </summary>
    public void ShowBrawlCountDown(long leaveTime)
    {
        m_CountDown.SetActive(true);
        m_LeaveTime = leaveTime;
    }
}
