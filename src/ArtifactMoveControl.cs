/*
 * Drives an artifact model's z-position and its gray and effect state on a showcase screen. Update
 * must be called every frame; it runs three independent tweens in a fixed order: the show slide,
 * the gray fade, then the unlock move. The slide and the unlock move both write the same world z,
 * so the unlock move wins in any frame where both run. ArtifactObj must be assigned before SetObj
 * or any positioning call, because the cached transform and the renderer and effect lookups all
 * come from it.
 */
using UnityEngine;

public class ArtifactMoveControl
{
    #region 变量
    private GameObject m_ArtifactObj;           // 神器对象
    private Transform m_ArtifactObjTran;

    public int m_DataId;
    /// <summary>
    /// Read only by SetActiveMove, where it decides whether the effects stay visible after the
    /// model is shown again.
    /// </summary>
    public bool IsArtifactActivated;

    public GameObject ModelObj = null;      // 在神器召唤界面中，神器模型的对象
    public bool IsShowModel = false;            // 位置是不是处于显示状态（是不是显示）

    public float Speed = 5.0f;              // 切换的速度
    public float ActiveQuickSpeed = 2.0f;       // 解锁是的速度（由 中 变消失）
    public float ActiveNormalSpeed = 1.3f;      // 解锁时的速度（由 后  变 中）

    public bool IsInited = false;              // 初始化标志(每次关闭或打开需要重新初始化）

    private SkinnedMeshRenderer m_Renderer = null;  // 渲染器(C204)

    private EffectSettingCollection[] Effectlist = null;    // 一些特效的列表(比如 神器解锁特效)
    /// <summary>
    /// In UpdateShow a value of 0 places the object at PosZ (-2) and 1 places it at z = 0.
    /// </summary>
    private float PosLerp = 0.0f;               // curPos = nextPos * (1 - PosLerp) + PosLer * PosP;
    /// <summary>
    /// +1 drives PosLerp toward 1 (z = 0); -1 drives it toward 0 (z = PosZ).
    /// </summary>
    private int Direct = 1;                 // 方向

    private bool IsMoving = false;          // 是不是处于 左右移动过度动画中
    private float PosZ = -2.0f;

    private Animation Anima = null;         // 动画

    private bool IsChangeActive = false;    // 是不是 变灰渐变中
    private float GrayLerp = 0.0f;
    private float GraySpeed = 5.0f;

    private bool IsActiveMove = false;
    private bool IsDisappear = false;
    /// <summary>
    /// Target z when the unlock move runs in disappear mode; it moves far along z rather than
    /// hiding the object.
    /// </summary>
    private float ActiveEnd = 100.0f;
    private float ActiveLerp = 0.0f;
    private int ActiveDirect = 1;
    public int CurId = -1;                  // 神器Id
    /// <summary>
    /// 装备对像
    /// </summary>
    public GameObject ArtifactObj
    {
        get
        {
            return m_ArtifactObj;
        }
        set
        {
            m_ArtifactObj = value;
            // The cached transform is cleared together with the object, so code that reads
            // m_ArtifactObjTran without a null check needs a non-null ArtifactObj.
            m_ArtifactObjTran = null != m_ArtifactObj ? m_ArtifactObj.transform : null;
        }
    }

    /// <summary>
    /// Created lazily in UpdateGray and reused afterwards, so each fade frame does not allocate a
    /// new block.
    /// </summary>
    private MaterialPropertyBlock m_prop = null;
    #endregion


    #region 成员函数
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="nId"></param>
    public void Init(int nId)
    {

        // Resets every tween and cached reference so a reopened screen starts clean; SetObj has to
        // run again afterwards to restore the renderer, effects and animation.
        IsShowModel = false;                        // 这两个是用来控制 召唤界面中模型的显示的
        Speed = 5.0f;

        ActiveQuickSpeed = 2.0f;                        // 解锁界面中需要调节的速度的
        ActiveNormalSpeed = 1.3f;

        m_Renderer = null;                          // 灰度控制的东西
        Effectlist = null;
        PosLerp = 0.0f;
        Direct = 1;
        IsMoving = false;
        PosZ = -2.0f;
        Anima = null;

        IsChangeActive = false;
        GrayLerp = 0.0f;
        GraySpeed = 5.0f;

        IsActiveMove = false;
        IsDisappear = false;
        ActiveEnd = 100.0f;
        ActiveLerp = 0.0f;
        ActiveDirect = 1;

        // With PosLerp already at 1 and Direct set to +1, the first UpdateShow overshoots, stops
        // moving and clamps to 1, so the object snaps to z = 0 instead of sliding.
        PosLerp = 1.0f;
        Speed = 5.0f;
        SetModelState(true);

        ActiveLerp = 0.0f;

        // If ArtifactObj is still null this returns early, and IsMoving stays true until a later
        // Update finds the object.
        UpdateShow();
        CurId = nId;
    }

    /// <summary>
    /// 改变请求的动作状态 仅在切换过来之后播放动作 C0618
    /// </summary>
    public void ChangeAnima()
    {
        // Anima is set only by SetObj, so this does nothing until a model with an Animation
        // component has been bound.
        if(null != Anima)
        {
            Anima.Play("chujidaiji");
        }
    }

    public void Update()
    {
        // The order matters: UpdateActiveMove runs last and overrides any z written by UpdateShow
        // in the same frame.
        UpdateShow();   // 右移左移

        UpdateGray();

        UpdateActiveMove();
    }
    /// <summary>
    /// 设置装备
    /// </summary>
    /// <param name="go"></param>
    public void SetObj(GameObject go)
    {
        // The renderer and effects come from ArtifactObj, while the animation comes from the
        // separate go argument, so both have to be assigned.
        if (!ArtifactObj)
        {
            return;
        }
        // 设置灰度渲染
        m_Renderer = ArtifactObj.GetComponentInChildren<SkinnedMeshRenderer>(true);

        // 设置特效
        Effectlist = ArtifactObj.GetComponentsInChildren<EffectSettingCollection>(true);
        ModelObj = go;
        Anima = go.GetComponent<Animation>();
        if (Anima != null)
        {
            Anima.Play("chujidaiji");
        }
        // Clears _GrayRange on every material so a newly bound model starts in full colour.
        SetGray(false);
    }
    /// <summary>
    /// 设置位置
    /// </summary>
    /// <param name="bShow"></param>
    public void SetPosition(bool bShow)
    {
        // Snaps immediately and cancels both running tweens; PosLerp is left unchanged, so a later
        // slide resumes from its old value.
        IsShowModel = bShow;
        IsActiveMove = false;
        IsMoving = false;
        Vector3 pos = m_ArtifactObjTran.position;
        // bShow true gives Lerp(-2, 0, 0) = -2 (PosZ); false gives 0.
        pos.z = Mathf.Lerp(PosZ, 0.0f, (bShow) ? (0.0f) : (1.0f));
        m_ArtifactObjTran.position = pos;
    }
    /// <summary>
    /// 设置模型的状态
    /// </summary>
    /// <param name="bShow"></param>
    public void SetModelState(bool bShow)
    {
        IsShowModel = bShow;
        StartChange(bShow);
    }
    /// <summary>
    /// 开始改变
    /// </summary>
    /// <param name="bGray"></param>
    private void StartChange(bool bGray)
    {
        IsMoving = true;
        // Despite the parameter name this only picks the slide direction: true slides toward z =
        // 0, false toward PosZ.
        Direct = (bGray) ? 1 : -1;
    }
    /// <summary>
    /// 左右平移
    /// </summary>
    private void UpdateShow()
    {
        if (!IsMoving)
        {
            return;
        }
        if (ArtifactObj == null)
        {
            return;
        }

        // At Speed 5 and a 0.05 s frame, PosLerp moves 0.25 per frame, so a full slide takes four
        // frames.
        PosLerp += Direct * Speed * Time.deltaTime;
        // The stop is detected before clamping, so the final frame still writes the exact end
        // position.
        if (PosLerp > 1.0f || PosLerp < 0.0f)
        {
            IsMoving = false;
        }
        PosLerp = Mathf.Clamp01(PosLerp);

        Vector3 pos = m_ArtifactObjTran.position;
        pos.z = Mathf.Lerp(PosZ, 0.0f, PosLerp);
        m_ArtifactObjTran.position = pos;
    }

    /// <summary>
    /// 启动解锁灰度转彩色
    /// </summary>
    public void StartActive()
    {
        SetGray(false);
    }
    /// <summary>
    /// 灰度值的变化
    /// </summary>
    private void UpdateGray()
    {
        if (!IsChangeActive)
        {
            return;
        }

        // With GraySpeed 5 the fade lasts about 0.2 s; GrayLerp is reset only by Init, so a second
        // fade without Init ends at once.
        GrayLerp += GraySpeed * Time.deltaTime;
        if (GrayLerp > 1.0f)
        {
            IsChangeActive = false;
            SetGray(false);
        }
        else
        {
            if (m_Renderer != null)
            {
                if (m_prop == null)
                    m_prop = new MaterialPropertyBlock();
                m_Renderer.GetPropertyBlock(m_prop);
                // _GrayRange falls from 1 to 0 as GrayLerp rises, for example 0.6 at GrayLerp 0.4;
                // the property block overrides it per renderer without touching the materials.
                m_prop.SetFloat("_GrayRange", 1.0f - Mathf.Clamp01(GrayLerp));
                m_Renderer.SetPropertyBlock(m_prop);
            }
        }
    }
    /// <summary>
    /// 设置模型是否变灰
    /// </summary>
    /// <param name="bGray"></param>
    public void SetGray(bool bGray, float value = 0.0f)
    {
        if (m_Renderer != null)
        {
            var randerParent = m_Renderer.transform.parent;
            // Writes directly to each material's _GrayRange, while UpdateGray writes through the
            // property block.
            for (int i = 0; i < m_Renderer.materials.Length; i++)
            {
                if (!bGray)
                    m_Renderer.materials[i].SetFloat("_GrayRange", 0.0f);
                else
                {
                    if (null != randerParent)
                    {
                        Vector4 paramVector = Vector4.one;
                        if (m_Renderer.materials[i].HasProperty("_GrayParam"))
                        {
                            paramVector = m_Renderer.materials[i].GetVector("_GrayParam");
                        }
                        // This is the dot product of the xyz of _GrayParam (or (1,1,1) when
                        // absent) with the parent's local scale; for example param (1,0,0) and
                        // scale (2,3,4) give 2, and the default with unit scale gives 3.
                        float objectPosScale = paramVector.x * randerParent.localScale.x + paramVector.y * randerParent.localScale.y + paramVector.z * randerParent.localScale.z;
                        m_Renderer.materials[i].SetFloat("_ObjPosScale", System.Math.Abs(objectPosScale));
                    }
                    m_Renderer.materials[i].SetFloat("_GrayRange", 1.0f);
                    m_Renderer.materials[i].SetFloat("_GrayValue", value);
                }
            }
        }
    }
    /// <summary>
    /// 解锁界面, 由中变后或是消失
    /// </summary>
    /// <param name="bDisappear"></param>
    public void SetActiveMove(bool bDisappear)            // 这里的移动是局部坐标系里的移动
    {
        if (m_Renderer != null)
        {
            // Hides only the renderer's game object, so the artifact root and its effects stay
            // active unless handled below.
            m_Renderer.gameObject.SetActive(!bDisappear);
        }
        if (Effectlist != null)
        {
            for (int i = 0; i < Effectlist.Length; ++i)
            {
                ArtifactChuChangEffectFlag force = Effectlist[i].gameObject.GetComponent<ArtifactChuChangEffectFlag>();
                if (force != null)
                {
                    // GetComponentsInChildren also returns the component on force itself, which is
                    // skipped so that only nested flagged objects are switched off.
                    ArtifactChuChangEffectFlag[] childs = force.transform.GetComponentsInChildren<ArtifactChuChangEffectFlag>();
                    for( int j = 0; j < childs.Length; ++j)
                    {
                        if (childs[j] == force) { }
                        else childs[j].gameObject.SetActive(false);
                    }
                }
                // Effects come back only when the model is shown and the artifact is activated;
                // hiding always turns them off.
                bool bShowEffect = (!bDisappear && IsArtifactActivated) ? (true) : (false);
                Effectlist[i].gameObject.SetActive(bShowEffect);
            }
        }
    }
    /// <summary>
    /// 特效设置激活
    /// </summary>
    /// <param name="bDisappear"></param>
    public void SetEffectDisappear(bool bDisappear)
    {
        if (Effectlist != null)
        {
            for (int i = 0; i < Effectlist.Length; ++i)
            {
                ArtifactChuChangEffectFlag force = Effectlist[i].gameObject.GetComponent<ArtifactChuChangEffectFlag>();
                if (force != null)
                {
                    ArtifactChuChangEffectFlag[] childs = force.transform.GetComponentsInChildren<ArtifactChuChangEffectFlag>();
                    for (int j = 0; j < childs.Length; ++j)
                    {
                        if (childs[j] == force) { }
                        else childs[j].gameObject.SetActive(false);
                    }
                }
                // Unlike SetActiveMove, this ignores IsArtifactActivated and leaves the renderer
                // alone.
                bool bShowEffect = (!bDisappear) ? (true) : (false);
                Effectlist[i].gameObject.SetActive(bShowEffect);
            }
        }
    }

    /// <summary>
    /// 解锁界面, 由中变后再消失
    /// </summary>
    public void SetUnLockMove()
    {
        // Starts the unlock move from z = 0 toward PosZ at ActiveNormalSpeed.
        IsActiveMove = true;
        IsDisappear = false;
        ActiveDirect = 1;
        ActiveLerp = 0.0f;
    }
    /// <summary>
    /// 位置移动
    /// </summary>
    private void UpdateActiveMove()
    {
        if (!IsActiveMove)
        {
            return;
        }
        // At ActiveNormalSpeed 1.3 the move takes about 0.77 s; in disappear mode,
        // ActiveQuickSpeed 2 takes 0.5 s.
        ActiveLerp += ActiveDirect * (IsDisappear ? ActiveQuickSpeed : ActiveNormalSpeed) * Time.deltaTime;
        if (ActiveLerp > 1.0f || ActiveLerp < 0.0f)
        {
            IsActiveMove = false;
            // Setting PosLerp to 0 matches the object's new place at PosZ, so a later slide starts
            // from there instead of jumping.
            PosLerp = 0;
        }
        ActiveLerp = Mathf.Clamp01(ActiveLerp);

        // The normal path goes from 0 to PosZ (-2); the disappear path goes from 0 to ActiveEnd
        // (100).
        float z = IsDisappear ? Mathf.Lerp(0.0f, ActiveEnd, ActiveLerp) : Mathf.Lerp(0.0f, PosZ, ActiveLerp);
        Vector3 pos = m_ArtifactObjTran.position;
        pos.z = z;
        m_ArtifactObjTran.position = pos;
    }
    #endregion
}
