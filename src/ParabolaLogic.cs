/*
 * Moves its object along a parabola every frame, starting at once because m_bIsStart begins true.
 * Update adds gravity times elapsed time to a fixed launch velocity; ResetParabola stops the
 * object at its local origin until StartMove resumes.
 */
using UnityEngine;
public class ParabolaLogic : ComponentBase
{
    public float m_Power = 10f;//爆炸力量
    public float m_Angle = 45f;//爆炸角度
    public float m_Gravity = -9.8f;//重力加速度
    public float m_EndTime = 0.5f;
    private Vector3 m_MoveSpeed;
    private Vector3 m_GritySpeed = Vector3.zero;
    private float m_dTime = 0f;
    private Vector3 m_CurrentAngle;
    private bool m_bIsStart = true;//是否开始
    
    public override void Awake()
    {
        Start();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }
    private void Start()
    {
        // E.g. angle 45 and power 10 give velocity (7.07, 7.07, 0). It is computed only once in
        // Awake, so later changes to the angle or power have no effect.
        m_MoveSpeed = Quaternion.Euler(new Vector3(0, 0, m_Angle)) * Vector3.right* m_Power;
    }

    // Update is called once per frame
    public override void Update()
    {
        if (m_bIsStart)
        {
            m_dTime += Time.deltaTime;
            m_GritySpeed.y = m_Gravity * m_dTime;
            this.transform.position += (m_MoveSpeed + m_GritySpeed) * Time.deltaTime;
        }
    }
    /// <summary>
    /// running
    /// </summary>
    public void StartMove()
    {
        m_bIsStart = true;
    }

    /// <summary>
    /// reset
    /// </summary>
    public void ResetParabola()
    {
        m_bIsStart = false;
        m_dTime = 0;
        transform.localPosition = Vector3.zero;
    }

}
