/*
 * Picks which Tab_FunctionPrepare row to announce. InitFuncPerManager builds an ordered list from
 * the table. CheckFuncPerpare walks that list and fires Event_InitFuncPer, and possibly
 * Event_ShowFuncPer, for the first row whose mission value is neither 1 nor -1; otherwise it fires
 * Event_CloseFuncPer. InitFuncPerManager must run first, because the check returns silently while
 * the list is null.
 */
using Shark;
using System.Collections.Generic;

public class FuncPerManager
{
	private List<Tab_FunctionPrepare> m_SortList;

	private const int FuncPredictionID = 999;

	public void InitFuncPerManager()
	{
		// Row 999 goes first when it exists, followed by every table row in table order. A missing
		// or empty table leaves the list empty.
		m_SortList = new List<Tab_FunctionPrepare>();
		List<Tab_FunctionPrepare> listData = DataInstance<Tab_FunctionPrepare>.Instance.ListData;
		Tab_FunctionPrepare dataById = DataInstance<Tab_FunctionPrepare>.Instance.GetDataById(FuncPredictionID);
		if (listData != null && listData.Count > 0)
		{
			if (dataById != null)
			{
				m_SortList.Add(dataById);
			}
			for (int i = 0; i < listData.Count; i++)
			{
				m_SortList.Add(listData[i]);
			}
		}
	}

	public void CheckFuncPerpare()
	{
		if (m_SortList == null || m_SortList.Count <= 0)
		{
			return;
		}
		int num = 0;
		while (num < m_SortList.Count)
		{
			Tab_FunctionPrepare tab_FunctionPrepare = m_SortList[num];
			// Rows with UnlockType 2 are skipped and never announced here.
			if (m_SortList[num].UnlockType == 2)
			{
				num++;
				continue;
			}
			int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tab_FunctionPrepare.PassIndex);
			// A mission value of -1 closes and stops at once, even when later rows would qualify.
			if (missionDataById == -1)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_CloseFuncPer);
				return;
			}
			if (missionDataById != 1)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_InitFuncPer, tab_FunctionPrepare);
				Tab_SceneClass dataById = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
				// The row has already been sent through Event_InitFuncPer. Showing is suppressed
				// when the scene row is missing, its Type is 2, or its SceneID is 100 or 101.
				if (dataById == null || (dataById.Type == 2 || dataById.SceneID == 101) || dataById.SceneID == 100)
				{
					return;
				}
				CEventManager.Instance.FireEvent(EEventType.Event_ShowFuncPer);
				return;
			}
			num++;
		}
		CEventManager.Instance.FireEvent(EEventType.Event_CloseFuncPer);
	}
}
