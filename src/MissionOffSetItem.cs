/*
 * Each frame, when the widget's height changes, moves this object down from the widget's current y
 * by that height plus m_Offset, keeping x and z; the cached height prevents repeat moves until the
 * height changes again.
 */
using UnityEngine;

public class MissionOffSetItem : ComponentBase
{
	public UIWidget m_Widget;
	public int m_Offset;

	private Vector3 localPos = Vector3.zero;
	
	int m_CachedHeight;

	public override void Awake()
	{
		m_Widget = gameObject.GetComponent<UIWidget>();
		CreateUpdateTimer(UpdateTimerType.FRAME);
	}

	public override void Update()
	{
		if (m_Widget && m_CachedHeight != m_Widget.height)
		{
			localPos.x = transform.localPosition.x;
			localPos.y = m_Widget.transform.localPosition.y - (m_Widget.height + m_Offset);
			localPos.z = transform.localPosition.z;
			transform.localPosition = localPos;
            
			m_CachedHeight = m_Widget.height;
		}
	}
}
