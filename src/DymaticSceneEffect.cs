using UnityEngine;

/// <summary>
/// A scene effect switched on and off by activities (festival decorations, boss markers, the
/// battle-royale circle), kept in GameManager.CacheSceneEffectList under its table id. The
/// effect object shows or hides on demand; an optional boss root shows the boss that goes with
/// it. The battle-royale circle (id 1000000) follows the shrinking safe zone: its scale goes to
/// SafeZoneScale over SafeZoneTime seconds.
/// </summary>
public class DymaticSceneEffect
{
    private readonly int m_TabId;
    private GameObject m_EffectObj;
    private GameObject m_BossRoot;

    private Vector3 m_ScaleFrom;
    private Vector3 m_ScaleTo;
    private float m_ScaleTime;
    private float m_ScaleElapsed;

    /// <summary>Target scale of the safe-zone circle, set before UpdateChiJiEffectAnQuanQu.</summary>
    public float SafeZoneScale = 1f;
    /// <summary>Seconds the circle takes to reach SafeZoneScale.</summary>
    public float SafeZoneTime = 0f;

    public DymaticSceneEffect(int nTabId, GameObject effectObj, GameObject bossRoot = null)
    {
        m_TabId = nTabId;
        m_EffectObj = effectObj;
        m_BossRoot = bossRoot;
    }

    public int GetTabId()
    {
        return m_TabId;
    }

    public void SetDefaultShow(bool bShow)
    {
        if (m_EffectObj != null)
        {
            m_EffectObj.SetActive(bShow);
        }
    }

    public void ResetBossRoot(bool bShow)
    {
        if (m_BossRoot != null)
        {
            m_BossRoot.SetActive(bShow);
        }
    }

    public void RemoveEffect()
    {
        if (m_EffectObj != null)
        {
            Object.Destroy(m_EffectObj);
            m_EffectObj = null;
        }
        if (m_BossRoot != null)
        {
            m_BossRoot.SetActive(false);
        }
        m_ScaleTime = 0f;
    }

    /// <summary>Starts moving the circle to the current safe zone.</summary>
    public void UpdateChiJiEffectAnQuanQu()
    {
        if (m_EffectObj == null)
        {
            return;
        }
        m_EffectObj.SetActive(true);
        m_ScaleFrom = m_EffectObj.transform.localScale;
        m_ScaleTo = new Vector3(SafeZoneScale, m_ScaleFrom.y, SafeZoneScale);
        m_ScaleTime = SafeZoneTime;
        m_ScaleElapsed = 0f;
        if (m_ScaleTime <= 0f)
        {
            m_EffectObj.transform.localScale = m_ScaleTo;
        }
    }

    /// <summary>Runs every frame from GameManager: moves a shrinking circle on.</summary>
    public void MyUpdate()
    {
        if (m_EffectObj == null || m_ScaleTime <= 0f)
        {
            return;
        }
        m_ScaleElapsed += Time.deltaTime;
        float t = Mathf.Clamp01(m_ScaleElapsed / m_ScaleTime);
        m_EffectObj.transform.localScale = Vector3.Lerp(m_ScaleFrom, m_ScaleTo, t);
        if (t >= 1f)
        {
            m_ScaleTime = 0f;
        }
    }
}
