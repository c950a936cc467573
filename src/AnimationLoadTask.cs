using UnityEngine;

/// <summary>
/// A load task for one animation clip: OnLoadFinish hands the clip, under the state name it is
/// for, to the callback (which adds it to the model's Animation).
/// </summary>
public class AnimationLoadTask : LoadTask
{
    public delegate void OnAnimationLoad(string animaName, AnimationClip clip, int nId, bool bFirstTime, string path);

    public OnAnimationLoad m_delAnimLoad;
    public string m_AnimName;
    public int m_AnimId;
    public GameObject m_AnimObj;
    private bool m_bLoadedOnce = false;

    public AnimationLoadTask(string path, OnAnimationLoad delLoad, string animName, int animId, GameObject animObj)
    {
        Path = path;
        m_delAnimLoad = delLoad;
        m_AnimName = animName;
        m_AnimId = animId;
        m_AnimObj = animObj;
    }

    public void OnLoadFinish(AnimationClip clip)
    {
        bool bFirstTime = !m_bLoadedOnce;
        m_bLoadedOnce = true;
        if (m_delAnimLoad != null)
        {
            m_delAnimLoad(m_AnimName, clip, m_AnimId, bFirstTime, Path);
        }
    }
}
