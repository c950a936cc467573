using UnityEngine;

/// <summary>
/// The loading bar: the foreground sprite is clipped (filled) to the progress. A new progress
/// does not jump; the bar runs up to it at Speed (fraction of the whole bar per second) and
/// never runs back.
/// </summary>
public class ClipSlider : MonoBehaviour
{
    public UIBasicSprite Foreground;
    public float Speed = 1.5f;

    private float m_Target = 0f;
    private float m_Current = 0f;

    public float Value
    {
        get { return m_Current; }
    }

    /// <summary>Sets the progress (0 to 1) the bar runs up to.</summary>
    public void SetNextProgress(float percent)
    {
        m_Target = Mathf.Clamp01(Mathf.Max(m_Target, percent));
    }

    void Update()
    {
        if (m_Current < m_Target)
        {
            m_Current = Mathf.Min(m_Target, m_Current + Speed * Time.deltaTime);
            if (Foreground != null)
            {
                Foreground.fillAmount = m_Current;
            }
        }
    }
}
