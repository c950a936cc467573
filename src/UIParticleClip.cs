using UnityEngine;

/// <summary>
/// Keeps a UI particle effect inside the clip area of the panel it sits in (a scroll view's):
/// Clip shows the effect's children only while the effect, taken with its height
/// (SetLocalHeight, in the panel's units), lies inside the visible area.
/// </summary>
public class UIParticleClip : MonoBehaviour
{
    private float m_fLocalHeight = 0f;
    private UIPanel m_Panel;

    public void SetLocalHeight(float fHeight)
    {
        m_fLocalHeight = fHeight;
    }

    void Start()
    {
        Clip();
    }

    public void Clip()
    {
        if (m_Panel == null)
        {
            m_Panel = NGUITools.FindInParents<UIPanel>(gameObject);
        }
        bool bVisible = true;
        if (m_Panel != null && m_Panel.clipping != UIDrawCall.Clipping.None)
        {
            Vector3 center = transform.position;
            Vector3 top = transform.TransformPoint(new Vector3(0f, m_fLocalHeight * 0.5f, 0f));
            Vector3 bottom = transform.TransformPoint(new Vector3(0f, -m_fLocalHeight * 0.5f, 0f));
            bVisible = m_Panel.IsVisible(top) || m_Panel.IsVisible(bottom) || m_Panel.IsVisible(center);
        }
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(bVisible);
        }
    }
}
