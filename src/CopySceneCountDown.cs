/*
 * Shows the time left until the player's copy-scene end time as mm:ss on a panel label, rewriting
 * it only when the seconds value changes; in scene 601 the panel is hidden while BossHP reads 0.
 */
using System;
using System.Text;
using UnityEngine;
using Games.LogicObj;
using Shark;

/// <summary>
/// 副本场景倒计时逻辑
/// </summary>
public class CopySceneCountDown : ComponentBase
{
    /// <summary>
    /// Starts at -1 so the first tick always writes the label, since ts.Seconds is never negative
    /// here.
    /// </summary>
    int m_lastSecond = -1;

    UILabel m_CountDownLabel;

    GameObject m_CountPanel;

    public override void Awake()
    {
        m_CountDownLabel = transform.Find("Panel/TimeLabel").GetComponent<UILabel>();

        m_CountPanel = transform.Find("Panel").gameObject;
        m_CountPanel.SetActive(true);

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void Update()
    {
        PlayerData pData = GameManager.gameManager.PlayerDataPool;

        // Read as DateTime ticks; a value of 0 or less leaves the label unchanged.
        long endTime = pData.CurCopySceneEndTime;
        //临时措施.为了ZR副本能直接判断出来
        if (GameManager.gameManager.RunningScene == 601)
        {
            // A BossHP of 0 hides the panel and skips the countdown; any other value shows it
            // again.
            if (GameManager.gameManager.PlayerDataPool.QianFaMoKuData.BossHP == 0)
            {
                UIChecker.SetActive(m_CountPanel, false);
                return;
            }
            UIChecker.SetActive(m_CountPanel, true);
        }
        if (endTime > 0)
        {
            DateTime endDateTime = new DateTime(endTime);
            DateTime now = ServerTimeHelper.GetCurDateTime();
            // Once the end time is reached the label keeps its last text.
            if (now < endDateTime)
            {
                TimeSpan ts = endDateTime - now;
                if (m_lastSecond != ts.Seconds)
                {
                    // Only the minutes and seconds components are written, each padded to two
                    // digits, so 4 min 7 s shows 04:07.
                    StringBuilder timeStr = MyStrBuilder.Get();
                    if (ts.Minutes < 10)
                    {
                        timeStr.Append("0");
                    }
                    timeStr.Append(ts.Minutes);
                    timeStr.Append(":");
                    if (ts.Seconds < 10)
                    {
                        timeStr.Append("0");
                    }
                    timeStr.Append(ts.Seconds);
                    string m_str = timeStr.ToString();
                    // The builder goes back to MyStrBuilder after its text is copied out.
                    MyStrBuilder.Recycle(timeStr);

                    m_CountDownLabel.text = m_str;
                    m_lastSecond = ts.Seconds;
                }
            }
        }
    }
}
