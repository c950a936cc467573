/*
 * Tracks one effect object's lifetime against Time.time: it starts at once or after a delay, then
 * ends at an absolute expiry unless marked infinite. EffectUpdate, called each frame by
 * EffectManager, attaches a delayed effect once its delay passes, applies any pending clip
 * rectangle and asks the manager to remove the unit when it expires. Clip values are pushed into
 * particle renderers through one reused MaterialPropertyBlock.
 */
using UnityEngine;

/// <summary>
/// 特效实例
/// </summary>
class UIEffectUnit
{
    /// <summary>
    /// 特效实例
    /// </summary>
    private GameObject m_objEffect = null;
    /// <summary>
    /// 特效父节点
    /// </summary>
    private GameObject m_objToAttach = null;
    /// <summary>
    /// 延迟时间
    /// </summary>
    private float m_fDelayTime = 0;
    /// <summary>
    /// 销毁时间
    /// </summary>
    private float m_fDeleteTime = 0;
    /// <summary>
    /// 是否开始
    /// </summary>
    private bool m_bStart = false;

    /// <summary>
    /// Set only by the immediate Init, and only for a negative deletion time.
    /// </summary>
    private bool m_bInfinityPlayTime = false;//无限播放时间

    /// <summary>
    /// Stays true after SetClipRect, so the rectangle is applied again when a delayed unit starts.
    /// </summary>
    private bool m_bRefixClipRect = false;

    private float m_fStartX = 0;

    private float m_fStartY = 0;

    private float m_fEndX = 0;

    private float m_fEndY = 0;

    public string GroupName = null;
    MaterialPropertyBlock m_prop = new MaterialPropertyBlock();
    /// <summary>
    /// 初始化
    /// </summary>
    public void Init(GameObject vEffect, float fDeleteTime = 5)
    {

        m_objEffect = vEffect;
        if (!m_objEffect.activeSelf)
        {
            m_objEffect.SetActive(true);
        }
        m_bStart = true;

        if (fDeleteTime < 0)
            m_bInfinityPlayTime = true;

        else
        {
            m_bInfinityPlayTime = false;
            m_fDeleteTime = Time.time + fDeleteTime;
        }
    }
    /// <summary>
    /// 特效初始化
    /// </summary>
    /// <param name="vEffect"></param>
    /// <param name="vToAttach"></param>
    /// <param name="fDelayTime">单位：秒</param>
    /// <param name="fDeleteTime"></param>
    public void Init(GameObject vEffect, GameObject vToAttach, float fDelayTime, float fDeleteTime = 5)
    {
        m_objEffect = vEffect;
        m_objToAttach = vToAttach;
        m_fDelayTime = Time.time + fDelayTime;
        m_fDeleteTime = Time.time + fDeleteTime;
    }
    /// <summary>
    /// 更新
    /// </summary>
    public void EffectUpdate(EffectManager vManager, float fTimeNow)
    {
        // A started unit checks only its expiry. The manager's RemoveEffect destroys the object.
        if (m_bStart)
        {
            if (!m_bInfinityPlayTime)
            {
                if (fTimeNow > m_fDeleteTime)
                {
                    vManager.RemoveEffect(this);
                }
            }
        }
        else
        {
            if (fTimeNow > m_fDelayTime)
            {
                // When the parent is gone, the unit never starts; its object is destroyed and the
                // unit removed once its expiry passes.
                if (null == m_objToAttach)
                {
                    if (fTimeNow > m_fDeleteTime)
                    {
                        if (null != m_objEffect)
                            GameObject.DestroyImmediate(m_objEffect);
                        vManager.RemoveEffect(this);
                    }
                }
                else
                {
                    // The effect is attached with an identity local transform, shown, and has its
                    // clip applied. Expiry is checked from the next call on.
                    m_objEffect.transform.parent = m_objToAttach.transform;
                    m_objEffect.transform.localScale = Vector3.one;
                    m_objEffect.transform.localPosition = Vector3.zero;
                    m_objEffect.transform.localRotation = Quaternion.identity;
                    if (!m_objEffect.activeSelf)
                    {
                        m_objEffect.SetActive(true);
                    }
                    RefixClipRect();
                    m_bStart = true;
                }
            }
        }
    }

    public void SetClipRect(float fStartX, float fStartY, float fEndX, float fEndY)
    {
        m_fStartX = fStartX;
        m_fStartY = fStartY;
        m_fEndX = fEndX;
        m_fEndY = fEndY;
        m_bRefixClipRect = true;
        // A unit that has not started gets the rectangle when EffectUpdate starts it.
        if (m_bStart)
        {
            RefixClipRect();
        }
    }
    private void RefixClipRect()
    {
        if (m_bRefixClipRect)
        {
            // Each particle renderer's current block is read first so its other properties
            // survive. Renderers without particle systems are untouched.
            var parts = m_objEffect.GetComponentsInChildren<ParticleSystem>();
            for (int i = 0; i < parts.Length; i++)
            {
                Renderer part = parts[i].GetComponent<Renderer>();
                if (part != null)
                {
                    part.GetPropertyBlock(m_prop);
                    m_prop.SetFloat(ShaderProp.MinX, m_fStartX);
                    m_prop.SetFloat(ShaderProp.MinY, m_fStartY);
                    m_prop.SetFloat(ShaderProp.MaxX, m_fEndX);
                    m_prop.SetFloat(ShaderProp.MaxY, m_fEndY);
                    part.SetPropertyBlock(m_prop);
                }
            }
        }
    }

    public void OnDestroy()
    {
        // An unstarted delayed unit's object is left as it is.
        if (m_bStart)
            GameObject.DestroyImmediate(m_objEffect);
    }
}
