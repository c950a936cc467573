/*
 * Keeps a world-space board above a bound object, aligned with the camera's orientation and scaled
 * in proportion to its depth in front of the camera so it keeps a steady on-screen size. An
 * external loop must call RunUpdate; the class has no Update of its own. OnEnable caches the
 * transform, snaps the position and sets the first scale, and RunUpdate then follows the target,
 * re-aligns and rescales it. Boards set up through the seven-argument InitScale run a timed
 * grow-and-shrink on top of the depth scale. When the bound object is missing the board
 * deactivates itself.
 */
using UnityEngine;

public class BillBoard : MonoBehaviour
{
    /// <summary>
    /// Velocity state carried between SmoothDamp calls in RunUpdate.
    /// </summary>
    private Vector3 m_Speed = Vector3.one * 0.001f;
    public GameObject m_BindObj;

    private Transform m_BillBoardTransform;
    private Transform m_BindObjTrans;
    private Transform m_MainCameraTransform;
    private Vector3 m_Position;
    private float m_fDeltaHeight;
    private float m_VertDis;
    private float m_DefaultScale = 1f;
    /// <summary>
    /// At a depth of 4 units the distance factor is 1 (m_DefaultScale / m_DefaultDistance times
    /// depth).
    /// </summary>
    private float m_DefaultDistance = 4f;

    private float m_StartScale = 1f;
    private float m_MaxScale = 0f;
    private float m_EndScale = 0f;
    private float m_StartTime = -1f;
    private float m_StartScaleTime = -1f;
    private float m_ScalePluseTime = -1f;
    private float m_ScaleOverDelayTime = -1f;
    private float m_StartEndScaleTime = -1f;
    private float m_ScaleMinusTime = -1f;
    private bool m_IsDamageBoard = false;

    /// <summary>
    /// Field of view divided by 60, so a 30 degree camera halves the board and a 60 degree camera
    /// leaves it unchanged.
    /// </summary>
    private float m_BigSkillTimeScale = 1f;
    
    public bool IsJumpBridge = false;

    public GameObject MainCarmra = null;

    #region 成员属性
    /// <summary>
    /// 板绑定的对象
    /// </summary>
    public GameObject BindObj
    {
        set
        {
            m_BindObj = value;
            if (m_BindObj != null)
            {
                m_BindObjTrans = m_BindObj.transform;
            }
        }

        get
        {
            return m_BindObj;
        }

    }
    /// <summary>
    /// 高度值
    /// </summary>
    public float fDeltaHeight
    {
        get
        {
            return m_fDeltaHeight;
        }
        set
        {
            // The offset is purely vertical in world space and is rebuilt only when the height
            // changes.
            if (value != m_fDeltaHeight)
            {
                m_fDeltaHeight = value;
                m_Position = new Vector3(0f, m_fDeltaHeight, 0f);
            }
        }
    }
    #endregion

    /// <summary>
    /// A negative phase time disables that phase; all times count from the moment of this call.
    /// </summary>
    public void InitScale(float startScale, float maxScale, float endScale, float startScaleTime, float scalePluseTime, float scaleOverDelayTime, float scaleMunusTime)
    {
        m_StartTime = Time.time;
        m_StartScale = startScale;
        m_MaxScale = maxScale;
        m_EndScale = endScale;
        m_StartScaleTime = startScaleTime;
        m_ScalePluseTime = scalePluseTime;
        m_ScaleOverDelayTime = scaleOverDelayTime;
        m_ScaleMinusTime = scaleMunusTime;
        // Time at which the shrink toward endScale begins, equal to the grow delay plus the grow
        // duration plus the hold.
        m_StartEndScaleTime = m_StartScaleTime + m_ScalePluseTime + m_ScaleOverDelayTime;
        m_IsDamageBoard = true;
    }

    void Awake()
    {
        // Returns before any alignment when no main camera exists, even if MainCarmra was
        // assigned.
        if (null == Camera.main)
        {
            return;
        }

        if (MainCarmra != null)
        {
            m_MainCameraTransform = MainCarmra.transform;
        }
        else
        {
            m_MainCameraTransform = Camera.main.transform;
        }
        Vector3 upVector = m_MainCameraTransform.rotation * Vector3.up;

        // Looking toward the camera's back and then turning 180 degrees leaves the board's forward
        // equal to the camera's forward, so it lies parallel to the view plane.
        transform.LookAt(transform.position + m_MainCameraTransform.rotation * Vector3.back, upVector);
        transform.Rotate(Vector3.up * 180f);
    }

    void OnEnable()
    {
        if (null == m_BillBoardTransform)
        {
            m_BillBoardTransform = transform;
        }
        // Rotation is cleared before it is rebuilt below from the camera.
        m_BillBoardTransform.rotation = Quaternion.identity;

        if (null == m_MainCameraTransform)
        {
            // An explicitly assigned MainCarmra always takes priority over Camera.main.
            if (MainCarmra != null)
            {
                m_MainCameraTransform = MainCarmra.transform;
            }
            else if (Camera.main != null)
            {
                m_MainCameraTransform = Camera.main.transform;
            }
        }
        else
        {
            if (null != MainCarmra && m_MainCameraTransform != MainCarmra.transform)
            {
                m_MainCameraTransform = MainCarmra.transform;
            }
        }
        if (Camera.main)
        {
            m_BigSkillTimeScale = Camera.main.fieldOfView / 60.0f;
        }

        ResetBillBoardPosition();
        if (null == m_MainCameraTransform)
        {
            return;
        }
        
        Vector3 upVector = m_MainCameraTransform.rotation * Vector3.up;
        m_BillBoardTransform.LookAt(m_BillBoardTransform.position + m_MainCameraTransform.rotation * Vector3.back, upVector);
        m_BillBoardTransform.Rotate(Vector3.up * 180f); 
        
        float dis = Vector3.Distance(m_BillBoardTransform.position, m_MainCameraTransform.position);
        Vector3 cameraVector = (m_BillBoardTransform.position - m_MainCameraTransform.position).normalized;
        // This is the depth along the camera's forward axis, not the straight-line distance, so
        // boards at the screen edges are not enlarged.
        m_VertDis = Vector3.Dot(cameraVector, m_MainCameraTransform.forward) * dis;

        // For example a depth of 8, start scale 1 and a 60 degree field of view give scale 8 / 4 =
        // 2; the timed pulse is not applied here.
        m_BillBoardTransform.localScale = (m_VertDis * m_DefaultScale / m_DefaultDistance) * m_StartScale * Vector3.one * m_BigSkillTimeScale;
    }

    /// <summary>
    /// 初始化相机位置
    /// </summary>
    public void InitCameraPos()
    {
        if(MainCarmra != null)
        {
            m_MainCameraTransform = MainCarmra.transform;
        }
        else
        {
            if(Camera.main != null) m_MainCameraTransform = Camera.main.transform;
        }
    }

    /// <summary>
    /// 初始化大小
    /// </summary>
    public void InitScale()
    {
        // Recomputes the scale once, for callers that change the camera or the pulse without
        // waiting for RunUpdate.
        UpdateScale();
    }

    /// <summary>
    /// 跑函数. loop 轮训这个函数
    /// </summary>
    public void RunUpdate()
    {
        // m_BillBoardTransform is set only in OnEnable, so a board that has never been enabled
        // deactivates here.
        if (m_BindObj != null && m_BillBoardTransform != null)
        {
            if(m_BindObjTrans == null)
            {
                m_BindObjTrans = m_BindObj.transform;
            }
            if (null != m_BindObjTrans)
            {
                Vector3 posPre = m_BindObjTrans.position + m_Position;
                if (posPre != m_BillBoardTransform.position)
                {
                    // Only the height is smoothed (smooth time 0.2 s); x and z follow the target
                    // exactly.
                    Vector3 vSmooth = Vector3.SmoothDamp(m_BillBoardTransform.position, posPre, ref m_Speed, 0.2f);
                    posPre = new Vector3(posPre.x, vSmooth.y, posPre.z);
                    m_BillBoardTransform.position = posPre;
                    
                }
                if (null != m_MainCameraTransform)
                {
                    Vector3 upVector = m_MainCameraTransform.rotation * Vector3.up;
                    m_BillBoardTransform.LookAt(m_BillBoardTransform.position + m_MainCameraTransform.rotation * Vector3.back, upVector);
                    m_BillBoardTransform.Rotate(Vector3.up * 180f); 
                }
            }
            UpdateScale();
        }
        else
        {
            // Deactivating also stops the external loop from updating a board whose target is
            // gone.
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 更新大小
    /// </summary>
    private void UpdateScale()
    {
        if (m_MainCameraTransform == null)
        {
            if(MainCarmra != null)
            {
                m_MainCameraTransform = MainCarmra.transform;
            }
            else if (Camera.main != null)
            {
                m_MainCameraTransform = Camera.main.transform;
            }
        }
        else
        {
            if (null != MainCarmra && m_MainCameraTransform != MainCarmra.transform)
            {
                m_MainCameraTransform = MainCarmra.transform;
            }
        }
        if (null == m_MainCameraTransform)
        {
            return;
        }
        float dis = Vector3.Distance(m_BillBoardTransform.position, m_MainCameraTransform.position);
        Vector3 cameraVector = (m_BillBoardTransform.position - m_MainCameraTransform.position).normalized;
        m_VertDis = Vector3.Dot(cameraVector, m_MainCameraTransform.forward) * dis;
        float DistanceScale = (m_DefaultScale / m_DefaultDistance) * m_VertDis;
        if(Camera.main != null)m_BigSkillTimeScale = Camera.main.fieldOfView / 60.0f;
        
        if (m_IsDamageBoard)
        {
            float FinalScale = m_StartScale;
            
            // Until the grow delay passes, the board keeps the start scale.
            if (m_StartScaleTime >= 0.0f)
            {
                if (Time.time - m_StartTime >= m_StartScaleTime)
                {
                    // The factor is the elapsed time over delay plus duration, so with delay 0.2
                    // and duration 0.3 it starts at 0.4 and reaches the maximum at 0.5 s.
                    float lerp = Mathf.Min(1.0f, (m_StartScaleTime + m_ScalePluseTime) > 0.0f ? ((Time.time - m_StartTime) / (m_StartScaleTime + m_ScalePluseTime)) : 0.0f);
                    FinalScale = Mathf.Lerp(m_StartScale, m_MaxScale, lerp);
                }
            }
            if (m_ScaleOverDelayTime >= 0.0f)
            {
                if (Time.time - m_StartTime >= m_StartEndScaleTime)
                {
                    // With a shrink start of 1.0 and duration 0.5, the factor is about 0.67 at 1.0
                    // s and 1 at 1.5 s; this phase overrides the grow value.
                    float lerp = Mathf.Min(1.0f, (m_StartEndScaleTime + m_ScaleMinusTime) > 0.0f ? ((Time.time - m_StartTime) / (m_StartEndScaleTime + m_ScaleMinusTime)) : 0.0f);
                    FinalScale = Mathf.Lerp(m_MaxScale, m_EndScale, lerp);
                }
            }
            m_BillBoardTransform.localScale = FinalScale * DistanceScale * Vector3.one * m_BigSkillTimeScale;
        }
        else
        {
            // Plain boards use the start scale times the depth and field-of-view factors.
            m_BillBoardTransform.localScale = m_StartScale * DistanceScale * Vector3.one * m_BigSkillTimeScale;
        }
    }

    /// <summary>
    /// 复位病板位置
    /// </summary>
    public void ResetBillBoardPosition()
    {
        if (m_BindObj != null)
        {
            m_BindObjTrans = m_BindObj.transform;
            if (m_BindObjTrans == null)
            {
                return;
            }
            // Both transforms are needed; before OnEnable this leaves the position unchanged.
            if (m_BillBoardTransform == null)
            {
                return;
            }
            m_BillBoardTransform.position = m_BindObjTrans.position + m_Position;
        }
    }
}
