using UnityEngine;

/// <summary>
/// A load task for an effect prefab: once the effect is made, OnEffectLoad gets the task (with
/// InstGO set) and PlayEffectDelegate, if given, gets the effect and m_Data_param. Times are ms.
/// </summary>
public class EffectLoadTask : LoadTask
{
    public delegate void PlayEffectDelegate(GameObject effectObj, object param);
    public delegate void OnEffectLoad(EffectLoadTask task);

    public GameObject m_AttachObj;
    public int m_EffectKey;
    public PlayEffectDelegate m_delPlayEffect;
    public object m_Data_param;
    public int m_DelayTime;
    public int m_DeleteTime;
    public OnEffectLoad m_delOnEffectLoad;
    public GameObject m_ParentObj;
    public object m_Param;

    public EffectLoadTask(string path, GameObject attachObj, int effectKey, PlayEffectDelegate delPlayEffect, object dataParam,
        int delayTime, int deleteTime, OnEffectLoad delOnEffectLoad, GameObject parentObj, object param)
    {
        Path = path;
        m_AttachObj = attachObj;
        m_EffectKey = effectKey;
        m_delPlayEffect = delPlayEffect;
        m_Data_param = dataParam;
        m_DelayTime = delayTime;
        m_DeleteTime = deleteTime;
        m_delOnEffectLoad = delOnEffectLoad;
        m_ParentObj = parentObj;
        m_Param = param;
    }

    public void OnLoadFinish(GameObject instGo)
    {
        InstGO = instGo;
        if (m_delOnEffectLoad != null)
        {
            m_delOnEffectLoad(this);
        }
        if (m_delPlayEffect != null)
        {
            m_delPlayEffect(instGo, m_Data_param);
        }
    }
}
