/*
 * Moves a transform through timed stages read from a Tab_AnimationCurve row. Each stage has a
 * duration in milliseconds and a speed vector in local space. BeginAnim starts stage 0 and locks
 * the camera for the total duration plus 0.3 s. UpdateAnim advances the stages each frame, and
 * playback stops once m_ConfigData becomes null.
 */
using Shark;
using UnityEngine;

public class AnimCurvePlayer
{
	private Transform m_TargetTrans = null;

	private Tab_AnimationCurve m_ConfigData = null;

	private int m_nCurStageIdx = -1;

	private int m_nLeftTime = 0;

	private Vector3 m_vecSpeed;

	public void BeginAnim(int nId, Transform target)
	{
		if (!(target == null))
		{
			m_TargetTrans = target;
			m_ConfigData = DataInstance<Tab_AnimationCurve>.Instance.GetDataById(nId);
			if (m_ConfigData != null)
			{
				SetStageData(0);
				float num = Time.time;
				for (int i = 0; i < m_ConfigData.TimeList.Count; i++)
				{
					num += (float)m_ConfigData.TimeList[i] / 1000f;
				}
				CameraLogic.Instance.SetUnlockTime(num + 0.3f);
			}
		}
	}

	private void SetStageData(int nIdx)
	{
		m_nCurStageIdx = nIdx;
		// Running past the last stage, or reaching a stage with zero duration, ends playback.
		if (nIdx >= m_ConfigData.TimeList.Count || m_ConfigData.TimeList[nIdx] == 0)
		{
			m_ConfigData = null;
			m_nLeftTime = 0;
		}
		else
		{
			m_nLeftTime = m_ConfigData.TimeList[nIdx];
			m_vecSpeed = new Vector3(m_ConfigData.SpeedXList[nIdx], m_ConfigData.SpeedYList[nIdx], m_ConfigData.SpeedZList[nIdx]);
		}
	}

	public void UpdateAnim()
	{
		if (m_ConfigData != null)
		{
			// For example, a deltaTime of 0.016 gives 16 ms. With 10 ms left in the stage, the
			// move uses only those 10 ms, and the stage then advances.
			int num = (int)(Time.deltaTime * 1000f);
			int num2 = 0;
			if (num < m_nLeftTime)
			{
				m_nLeftTime -= num;
			}
			else
			{
				num2 = num - m_nLeftTime;
				num = m_nLeftTime;
				m_nLeftTime = 0;
			}
			Vector3 vector = m_vecSpeed * (float)num / 1000f;
			// TransformPoint treats the step as a local offset, so the movement follows the
			// target's own axes and scale.
			vector = m_TargetTrans.TransformPoint(vector);
			m_TargetTrans.position = vector;
			if (m_nLeftTime <= 0)
			{
				SetStageData(m_nCurStageIdx + 1);
			}
		}
	}
}
