/*
 * Awake takes the two labels from the attribute list, and OnEnable writes the window from the
 * FesCarnival start and end times in ServerCfg as yyyy-MM-dd HH:mm. Update then calls CountDown
 * every frame, and it rebuilds the countdown text only when the seconds part of the time left
 * changes.
 */
using System;
using System.Text;

/// <summary>
/// The festival carnival page. The page shows the activity's window and, once a
/// second, the time left until it ends (or that it has ended).
/// </summary>
public class Fescarnical : ComponentBase
{
    private UILabel m_TimeLabel;
    private UILabel m_CountDownLabel;
    /// <summary>
    /// The seconds part last drawn; 0 is also written once the end is reached, so the ended text is
    /// not rewritten every frame.
    /// </summary>
    private int m_LastSecond = -1;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        // The first label in the list holds the window and the second holds the countdown.
        m_TimeLabel = attrList.m_lstLabel[0];
        m_CountDownLabel = attrList.m_lstLabel[1];
    }

    public override void OnEnable()
    {
        DateTime start = GameManager.gameManager.ServerCfg.FesCarnivalStartTime;
        DateTime end = GameManager.gameManager.ServerCfg.FesCarnivalEndTime;
        m_TimeLabel.text = start.ToString("yyyy-MM-dd HH:mm") + " - " + end.ToString("yyyy-MM-dd HH:mm");
        // Reset so that the first CountDown after re-enabling always writes the label, because -1
        // matches neither a seconds part nor the ended mark.
        m_LastSecond = -1;
        CountDown();
    }

    public override void Update()
    {
        CountDown();
    }

    private void CountDown()
    {
        DateTime end = GameManager.gameManager.ServerCfg.FesCarnivalEndTime;
        DateTime now = ServerTimeHelper.GetCurDateTime();
        if (now >= end)
        {
            if (m_LastSecond != 0)
            {
                m_LastSecond = 0;
                m_CountDownLabel.text = "0" + Utils.Second;
            }
            return;
        }
        TimeSpan left = end - now;
        if (m_LastSecond == left.Seconds)
        {
            return;
        }
        m_LastSecond = left.Seconds;
        StringBuilder s = new StringBuilder();
        // The largest non-zero unit and the one below it are shown: 1 day 3 h 20 min 5 s gives 1,
        // Utils.Day, 3, Utils.Hour; 4 min 9 s gives 4, Utils.Minute, 9, Utils.Second.
        if (left.Days != 0)
        {
            s.Append(left.Days).Append(Utils.Day).Append(left.Hours).Append(Utils.Hour);
        }
        else if (left.Hours != 0)
        {
            s.Append(left.Hours).Append(Utils.Hour).Append(left.Minutes).Append(Utils.Minute);
        }
        else
        {
            s.Append(left.Minutes).Append(Utils.Minute).Append(left.Seconds).Append(Utils.Second);
        }
        m_CountDownLabel.text = s.ToString();
    }
}
