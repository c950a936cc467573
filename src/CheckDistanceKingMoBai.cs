using UnityEngine;

/// <summary>
/// Watches how far the main player is from the king's statue (the scene object named
/// "KingStatue"): coming within defaultDis opens the worship window (UIInfo.KingMoBaiUI) once,
/// going away lets it open again next time.
/// </summary>
public class CheckDistanceKingMoBai
{
    public float defaultDis = 5f;
    private GameObject m_King = null;
    private bool m_bInRange = false;

    public void Init()
    {
        m_King = null;
        m_bInRange = false;
    }

    public void Update()
    {
        var mainPlayer = ObjManager.Instance.MainPlayer;
        if (mainPlayer == null)
        {
            return;
        }
        if (m_King == null)
        {
            m_King = GameObject.Find("KingStatue");
            if (m_King == null)
            {
                return;
            }
        }
        bool bInRange = Vector3.Distance(m_King.transform.position, mainPlayer.ObjTransform.position) < defaultDis;
        if (bInRange && !m_bInRange)
        {
            UIManager.ShowUI(UIInfo.KingMoBaiUI);
        }
        m_bInRange = bInRange;
    }
}
