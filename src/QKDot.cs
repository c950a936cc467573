/*
 * A lazily created singleton: Init stores the identifiers, and each RecordDot appends a name with
 * seconds since start-up and logs it together with device and channel.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Records the start-up milestones ("dots") with the time each was reached, for this device and
/// channel.
/// </summary>
public class QKDot
{
    private static QKDot m_Instance = null;
    public static QKDot Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new QKDot();
            }
            return m_Instance;
        }
    }

    private string m_DeviceId = "";
    private string m_UserId = "";
    private string m_ChannelId = "";
    /// <summary>
    /// Entries keep call order and repeated names are kept. Dots hands out this same list, so a
    /// caller's edits change it.
    /// </summary>
    private List<KeyValuePair<string, float>> m_Dots = new List<KeyValuePair<string, float>>();

    public List<KeyValuePair<string, float>> Dots
    {
        get { return m_Dots; }
    }

    public void Init(string deviceId, string userId, string channelId)
    {
        m_DeviceId = deviceId;
        m_UserId = userId;
        m_ChannelId = channelId;
    }

    public void RecordDot(string dotName)
    {
        // realtimeSinceStartup keeps counting while the game is paused or time-scaled, so stamps
        // are real seconds since launch.
        float time = Time.realtimeSinceStartup;
        m_Dots.Add(new KeyValuePair<string, float>(dotName, time));
        Debug.Log(string.Format("QKDot {0} {1:F2}s device:{2} channel:{3}", dotName, time, m_DeviceId, m_ChannelId));
    }
}
