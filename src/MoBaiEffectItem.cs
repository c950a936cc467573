/*
 * Moves the effect object in a straight line from start to end over FlyTime seconds, holds it at
 * the end, then destroys it. InitEffect stores the endpoints, aims the object along the path,
 * activates it and starts the per-frame timer that calls Update.
 */
using UnityEngine;

/// <summary>
/// 膜拜特效：从膜拜者（vStartPos，身高一半处）飞向城主（vEndPos），飞行 FlyTime 秒后在终点停留
/// StayTime 秒再销毁。nKingObj 为城主的对象编号，nType 为膜拜类型，特效按类型分组记录。
/// </summary>
public class MoBaiEffectItem : ComponentBase
{
    public const float FlyTime = 1.0f;
    public const float StayTime = 0.5f;

    private Vector3 m_StartPos;
    private Vector3 m_EndPos;
    private float m_fElapsed = 0f;
    private bool m_bFlying = false;

    public int KingObjId { get; private set; }
    public int MoBaiType { get; private set; }

    public void InitEffect(Vector3 vStartPos, Vector3 vEndPos, int nKingObj, int nType)
    {
        m_StartPos = vStartPos;
        m_EndPos = vEndPos;
        KingObjId = nKingObj;
        MoBaiType = nType;
        m_fElapsed = 0f;
        m_bFlying = true;
        transform.position = vStartPos;
        // LookRotation needs a non-zero direction, so when both endpoints are equal the object
        // keeps its current rotation.
        if (vEndPos != vStartPos)
        {
            transform.rotation = Quaternion.LookRotation(vEndPos - vStartPos);
        }
        gameObject.SetActive(true);
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void Update()
    {
        if (!m_bFlying)
        {
            return;
        }
        m_fElapsed += Time.deltaTime;
        // At 0.5 s, t is 0.5 and the object is halfway. From 1.0 s on, t is clamped to 1, so it
        // waits at the end until the elapsed time reaches 1.5 s.
        transform.position = Vector3.Lerp(m_StartPos, m_EndPos, Mathf.Clamp01(m_fElapsed / FlyTime));
        if (m_fElapsed >= FlyTime + StayTime)
        {
            m_bFlying = false;
            GameObject.Destroy(gameObject);
        }
    }
}
