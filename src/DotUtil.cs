using System.Collections.Generic;
using Shark;

/// <summary>
/// Behaviour dots: each id marks a step the player took (a button clicked, a panel opened). Dots
/// wait in a queue and Update sends them to the server as CG_PrintBehaviorLog once the player is
/// logged in, so dots made before login are not lost. A TiShen dot (the review-build funnel) is
/// sent once a session.
/// </summary>
public class DotUtil
{
    private static DotUtil m_Inst = null;
    public static DotUtil Inst
    {
        get
        {
            if (m_Inst == null)
            {
                m_Inst = new DotUtil();
            }
            return m_Inst;
        }
    }

    private Queue<CG_PrintBehaviorLog> m_Pending = new Queue<CG_PrintBehaviorLog>();
    private HashSet<int> m_TishenDone = new HashSet<int>();

    public void Dot(int dotId)
    {
        CG_PrintBehaviorLog msg = new CG_PrintBehaviorLog();
        msg.LogId = dotId;
        m_Pending.Enqueue(msg);
    }

    public void Dot(DotType type)
    {
        Dot((int)type);
    }

    public void Dot(EUiDot type)
    {
        Dot((int)type);
    }

    public void TishenDot(int dotId)
    {
        if (m_TishenDone.Add(dotId))
        {
            Dot(dotId);
        }
    }

    public void Update()
    {
        if (m_Pending.Count == 0 || !NetworkSystem.Instance.IsConnected || !NetworkSystem.Instance.IsLogin)
        {
            return;
        }
        while (m_Pending.Count > 0)
        {
            NetworkSystem.Instance.SendMessage(m_Pending.Dequeue());
        }
    }
}
