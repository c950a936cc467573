using UnityEngine;

/// <summary>
/// The glow around an item cell for its quality: one child effect a quality ("Effect_" + quality,
/// with a variant suffix when nType is not 0); only the current one is shown.
/// </summary>
public class QualityEffect : ComponentBase
{
    private GameObject m_CurEffect = null;

    public int Quality { get; private set; }

    public void ClearEffect()
    {
        if (m_CurEffect != null)
        {
            m_CurEffect.SetActive(false);
            m_CurEffect = null;
        }
        Quality = 0;
    }

    public void SetQualityEffect(int nQuality, int nType, int nDepth, float fScale)
    {
        ClearEffect();
        string name = nType == 0 ? "Effect_" + nQuality : "Effect_" + nQuality + "_" + nType;
        Transform effect = transform.Find(name);
        if (effect == null)
        {
            return;
        }
        m_CurEffect = effect.gameObject;
        m_CurEffect.transform.localScale = Vector3.one * fScale;
        UIWidget widget = m_CurEffect.GetComponent<UIWidget>();
        if (widget != null)
        {
            widget.depth = nDepth;
        }
        m_CurEffect.SetActive(true);
        Quality = nQuality;
    }
}
