using UnityEngine;

/// <summary>
/// Measures the frame rate over each second of real time (Fps), for the automatic quality
/// choice and the debug display.
/// </summary>
public class FrameCheck
{
    /// <summary>When (Time.time) the player last turned down the offer to lower the quality; -1 never.</summary>
    public static float RefuseTime = -1f;

    private float m_fLastTime = 0f;
    private int m_nFrames = 0;
    private float m_fFps = 0f;

    public float Fps
    {
        get { return m_fFps; }
    }

    public void Awake()
    {
        m_fLastTime = Time.realtimeSinceStartup;
        m_nFrames = 0;
        m_fFps = 0f;
    }

    public void Update()
    {
        m_nFrames++;
        float now = Time.realtimeSinceStartup;
        float span = now - m_fLastTime;
        if (span >= 1f)
        {
            m_fFps = m_nFrames / span;
            m_nFrames = 0;
            m_fLastTime = now;
        }
    }
}
