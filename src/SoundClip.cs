/*
 * Bundles one sound's play settings with its loaded AudioClip in public fields, filled and read by
 * the loading and playing code, with volume defaulting to full.
 */
using UnityEngine;

/// <summary>
/// One loaded sound with its play settings.
/// </summary>
public class SoundClip
{
    public int m_uID;
    public string m_path;
    public bool m_isLoop;
    public int m_priority;
    public int m_curMaxPlayingCount;
    public bool m_IsSceneBGM;
    public float m_volume = 1f;
    public float m_spread;
    public float m_panLevel;
    public float m_minDistance;
    public float m_delay;
    public float m_LastActiveTime;

    private AudioClip m_Audioclip;
    public AudioClip Audioclip
    {
        get { return m_Audioclip; }
        set { m_Audioclip = value; }
    }
}
