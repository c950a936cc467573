/*
 * Holds a list of selected integer ids, which starts as an empty list rather than null.
 */
using System.Collections.Generic;

/// <summary>
/// 麦点之选定星魂数据
/// </summary>
public class MaiDianStarSoul
{
	private List<int> m_SelectId;
	public List<int> SelectId {
		get {
			return m_SelectId;
		}
		set {
			m_SelectId = value;
		}
	}

	public MaiDianStarSoul()
	{
		m_SelectId = new List<int>();
	}
}
