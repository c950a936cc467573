/*
 * Plays table sounds by id through AudioSources on one persistent root that Awake creates, so
 * Awake must run first. Each effect gets a fresh AudioSource once its clip loads. The pair of id
 * and source goes into m_Playing, which FixedUpdate prunes and which the stop, pause and volume
 * methods walk. Music uses the single looping source made in Awake, and m_CurBGMId keeps a running
 * tune from restarting. Pause flags are stored so that clips finishing their load during a pause
 * start paused.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;

/// <summary>
/// Plays the sounds of Tab_Sounds by id: sound effects on their own AudioSources under one object,
/// and one background music. Effects and music can be switched off and have their own volumes.
/// </summary>
public class SoundManager
{
    // The button-switch click.
    public const int SwitchBtn = 22003;
    // Distance scale for sounds played by UI.
    public const float UI_SOUND_DISTANCE = 1.0f;

    public enum EUISound
    {
        ui_ShuXingTiSheng = 22020,
    }

    public bool EnableBGM = true;
    public bool EnableSFX = true;

    private float m_BGMVolume = 1f;
    private float m_SFXVolume = 1f;
    private bool m_BGMPaused = false;
    private bool m_SFXPaused = false;

    private GameObject m_Root;
    private AudioSource m_BGMSource;
    private int m_CurBGMId = -1;
    /// <summary>
    /// A list of pairs, not a map, because one id may play on several sources at once.
    /// </summary>
    private List<KeyValuePair<int, AudioSource>> m_Playing = new List<KeyValuePair<int, AudioSource>>();

    public void Awake()
    {
        m_Root = new GameObject("SoundManager");
        // The root and its sources survive scene loads.
        GameObject.DontDestroyOnLoad(m_Root);
        m_BGMSource = m_Root.AddComponent<AudioSource>();
        m_BGMSource.loop = true;
    }

    /// <summary>
    /// Drops the effects that have finished.
    /// </summary>
    public void FixedUpdate()
    {
        // Walks backwards so RemoveAt does not skip the next entry.
        for (int i = m_Playing.Count - 1; i >= 0; i--)
        {
            AudioSource src = m_Playing[i].Value;
            // Drops sources destroyed elsewhere, or finished non-looping ones; while effects are
            // paused nothing is pruned, so paused sources are kept.
            if (src == null || (!src.isPlaying && !src.loop && !m_SFXPaused))
            {
                if (src != null)
                {
                    Object.Destroy(src);
                }
                m_Playing.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// An id missing from Tab_Sounds returns without loading, so onLoaded never runs. The task goes
    /// to the SoundLoadtask._actExecute hook when one is set, otherwise to
    /// ResourceLoadDel.OnLoadSound.
    /// </summary>
    private void LoadClip(int nSoundId, SoundLoadtask.GetSoundClipDelegate onLoaded, float volumeFactor)
    {
        Tab_Sounds tab = DataInstance<Tab_Sounds>.Instance.GetDataById(nSoundId);
        if (tab == null)
        {
            return;
        }
        SoundClipParam param = new SoundClipParam();
        param.m_clipID = nSoundId;
        param.m_volumeFactor = volumeFactor;
        param.m_fadeInTime = tab.FadeInTime;
        param.m_fadeOutTime = tab.FadeOutTime;
        SoundLoadtask task = new SoundLoadtask(tab.FullPathName, tab, param, onLoaded);
        if (SoundLoadtask._actExecute != null)
        {
            SoundLoadtask._actExecute(task);
        }
        else
        {
            ResourceLoadDel.OnLoadSound(task);
        }
    }

    /// <summary>The loop flag given as a number: non-zero loops.</summary>
    public bool PlaySoundEffect(int nSoundId, float volumeFactor, int nLoop)
    {
        // Any non-zero value loops, e.g. 2.
        return PlaySoundEffect(nSoundId, volumeFactor, nLoop != 0);
    }

    /// <summary>Starts loading and playing a sound effect; false when effects are off or there is no root.</summary>
    public bool PlaySoundEffect(int nSoundId, float volumeFactor = 1f, bool bLoop = false)
    {
        // True only means a load was requested; an id absent from the table still returns true and
        // plays nothing.
        if (!EnableSFX || m_Root == null)
        {
            return false;
        }
        LoadClip(nSoundId, (clip, param) =>
        {
            AudioSource src = m_Root.AddComponent<AudioSource>();
            src.clip = clip.Audioclip;
            src.loop = bLoop;
            // Effects volume times the per-play factor: 0.8 and 0.5 give 0.4.
            src.volume = m_SFXVolume * (param != null ? param.m_volumeFactor : 1f);
            src.Play();
            // The load may finish after SoundEffectPause, so the source starts and is paused at
            // once.
            if (m_SFXPaused)
            {
                src.Pause();
            }
            m_Playing.Add(new KeyValuePair<int, AudioSource>(nSoundId, src));
        }, volumeFactor);
        return true;
    }

    /// <summary>
    /// Stops and destroys every entry with this id, not just the first.
    /// </summary>
    public void StopSoundEffect(int nSoundId)
    {
        for (int i = m_Playing.Count - 1; i >= 0; i--)
        {
            if (m_Playing[i].Key == nSoundId)
            {
                if (m_Playing[i].Value != null)
                {
                    m_Playing[i].Value.Stop();
                    Object.Destroy(m_Playing[i].Value);
                }
                m_Playing.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// How many effects whose clip has this name are playing.
    /// </summary>
    public int GetPlaySoundCount(string clipName)
    {
        int count = 0;
        for (int i = 0; i < m_Playing.Count; i++)
        {
            AudioSource src = m_Playing[i].Value;
            // Exact clip-name match, and only sources playing right now are counted.
            if (src != null && src.clip != null && src.clip.name == clipName && src.isPlaying)
            {
                count++;
            }
        }
        return count;
    }

    public void SoundEffectPause()
    {
        m_SFXPaused = true;
        for (int i = 0; i < m_Playing.Count; i++)
        {
            if (m_Playing[i].Value != null) m_Playing[i].Value.Pause();
        }
    }

    public void SoundEffectGosOn()
    {
        m_SFXPaused = false;
        for (int i = 0; i < m_Playing.Count; i++)
        {
            if (m_Playing[i].Value != null) m_Playing[i].Value.UnPause();
        }
    }

    public void PlayBGMusic(int nSoundId, float fadeOutTime, float fadeInTime)
    {
        if (!EnableBGM || m_BGMSource == null)
        {
            return;
        }
        // A repeat request for the tune already playing is ignored.
        if (m_CurBGMId == nSoundId && m_BGMSource.isPlaying)
        {
            return;
        }
        // Recorded before the clip arrives, so a second request for this id while the source is
        // still playing is dropped.
        m_CurBGMId = nSoundId;
        LoadClip(nSoundId, (clip, param) =>
        {
            m_BGMSource.clip = clip.Audioclip;
            m_BGMSource.volume = m_BGMVolume;
            m_BGMSource.Play();
            if (m_BGMPaused)
            {
                m_BGMSource.Pause();
            }
        }, 1f);
    }

    public void StopBGM(float fadeOutTime)
    {
        // Clearing the id lets the next PlayBGMusic load again, even for the same tune.
        m_CurBGMId = -1;
        if (m_BGMSource != null)
        {
            m_BGMSource.Stop();
        }
    }

    public void BGMPause()
    {
        m_BGMPaused = true;
        if (m_BGMSource != null) m_BGMSource.Pause();
    }

    public void BGMGoesOn()
    {
        m_BGMPaused = false;
        if (m_BGMSource != null) m_BGMSource.UnPause();
    }

    public void OnChaneVolume_BGM(float volume)
    {
        m_BGMVolume = volume;
        if (m_BGMSource != null) m_BGMSource.volume = volume;
    }

    public void OnChangeVolume_SFX(float volume)
    {
        m_SFXVolume = volume;
        for (int i = 0; i < m_Playing.Count; i++)
        {
            // Updates effects already playing as well as those started later.
            if (m_Playing[i].Value != null) m_Playing[i].Value.volume = volume;
        }
    }

    /// <summary>
    /// The volume a sound at this path plays with: the music volume for the music playing now, the
    /// effects volume otherwise.
    /// </summary>
    public float GetSoundVolume(string path)
    {
        // A path such as "Audio/theme" counts as music when the current music clip is named
        // "theme"; a disabled category reports 0.
        if (m_BGMSource != null && m_BGMSource.clip != null && path != null && path.EndsWith(m_BGMSource.clip.name))
        {
            return EnableBGM ? m_BGMVolume : 0f;
        }
        return EnableSFX ? m_SFXVolume : 0f;
    }
}
