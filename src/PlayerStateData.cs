/*
 * Keeps one limit record per ELimitState with its active flag and end time; ChangeLimitState
 * writes records and IsLimitState compares the stored end time with server time.
 */
using Shark;
using System.Collections.Generic;

public class PlayerStateUnit
{
	public ELimitState State;
	public bool IsActive;
	public long EndTime;

	public PlayerStateUnit(ELimitState eState)
	{
		State = eState;
		IsActive = false;
		EndTime = 0L;
	}
}

public class PlayerStateData
{
	private Dictionary<ELimitState, PlayerStateUnit> m_StateDic;

	public PlayerStateData()
	{
		m_StateDic = new Dictionary<ELimitState, PlayerStateUnit>();
	}

	/// <summary>
	/// A missing state yields a fresh ELS_None unit that is not stored, so callers test State to
	/// tell it apart.
	/// </summary>
	public PlayerStateUnit GetPlayerState(ELimitState state)
	{
		PlayerStateUnit pLayerState;
		if (!m_StateDic.TryGetValue(state, out pLayerState))
		{
			pLayerState = new PlayerStateUnit(ELimitState.ELS_None);
			pLayerState.State = ELimitState.ELS_None;
		}
		return pLayerState;
	}

	public void ChangeLimitState(ELimitState state, bool active, long endTime)
	{
		PlayerStateUnit pLayerState = GetPlayerState(state);
		if (pLayerState.State == ELimitState.ELS_None)
		{
			pLayerState.State = state;
		}
		pLayerState.IsActive = active;
		// An inactive state gets end time -1, which IsLimitState treats as expired for any server
		// time above -1.
		pLayerState.EndTime = (active ? endTime : -1);
		if (m_StateDic.ContainsKey(state))
		{
			m_StateDic[state] = pLayerState;
		}
		else
		{
			m_StateDic.Add(state, pLayerState);
		}
	}

	public long GetLimitEndTime(ELimitState state)
	{
		long result = -1L;
		PlayerStateUnit pLayerState = GetPlayerState(state);
		if (pLayerState.State == state)
		{
			result = pLayerState.EndTime;
		}
		return result;
	}

	public bool IsLimitState(ELimitState state)
	{
		return GetLimitEndTime(state) > ServerTimeHelper.CurServerTime;
	}
}
