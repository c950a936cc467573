/*
 * Shows a rank popup for one activity. Event_OpenMergeRankTip stores the activity id, asks the
 * server for the rank list and sets the header text. Event_MergeConsumeRankUpdate then redraws the
 * list and the player's own row from the MergeConsumeRankData cache. Because the update reads
 * m_CurActivityID, the open event has to come first.
 */
using UnityEngine;
using Shark;

public class MergeConsumeRankTip : ComponentBase
{
	#region Attritube

	UICommonTitle m_Title;
	UIScrollView m_RankScroll;
	UIGrid m_RankGrid;
	GameObject m_RightRankItem;
	MergeConsumeRankInfo m_SelfRankItem;
	GameObject m_NoRanTips;
	UILabel m_ValueLabel;

	#endregion

	#region Data

	private MergeConsumeRankData MergeConsumeRankData
	{
		get { return GameManager.gameManager.PlayerDataPool.MergeConsumeRankData; }
	}

	/// <summary>
	/// Set by the open event and read by every later update; it is 0 until the first open.
	/// </summary>
	private int m_CurActivityID;

	#endregion

	public override void Awake()
	{
		InitAttribute();

		// Awake registers the listeners itself and OnDestroy removes them, so both events are
		// heard from Awake onward.
		OnEnable();
	}

	#region override functions

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OpenMergeRankTip, OnInitData);
		CEventManager.Instance.RegisterEvent(EEventType.Event_MergeConsumeRankUpdate, UpdateRankData);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OpenMergeRankTip, OnInitData);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_MergeConsumeRankUpdate, UpdateRankData);
	}

	public override void OnDestroy()
	{
		OnDisable();
	}

	#endregion

	#region Part Member

	#endregion

	#region Init

	private void InitAttribute()
	{
		AttributeList attr = GetAttrList();

		m_Title = this.CheckAndAddComp<UICommonTitle>(attr.m_lstGameObj[0]);
		m_Title.Init(830, true);

		m_RankScroll = attr.m_lstGameObj[1].GetComponent<UIScrollView>();
		m_RankGrid = attr.m_lstGameObj[2].GetComponent<UIGrid>();
		m_RightRankItem = attr.m_lstGameObj[3];
		m_SelfRankItem = this.CheckAndAddComp<MergeConsumeRankInfo>(attr.m_lstGameObj[4]);
		m_NoRanTips = attr.m_lstGameObj[5];
		m_ValueLabel = attr.m_lstLabel[0];
	}

	#endregion

	private void OnInitData(int activityId)
	{
		m_CurActivityID = activityId;
		CG_MergeRankActivity_Ask vMsg = new CG_MergeRankActivity_Ask();
		// Action 0 is the request whose reply replaces the cached list in MergeConsumeRankData.
		vMsg.Action = 0;
		vMsg.ActivityId = m_CurActivityID;
		NetworkSystem.Instance.SendMessage(vMsg);

		SMDActivityTrigger activityTrigger = MergeConsumeRankData.GetActivityDataByActivityId(m_CurActivityID);
		if (activityTrigger == null)
		{
			return;
		}

		// The header text comes from the show table row keyed by the activity's Kind; a missing
		// activity or row leaves the label unchanged.
		Tab_MergeRankShow tabShow = DataInstance<Tab_MergeRankShow>.Instance.GetDataById(activityTrigger.Kind);
		if (tabShow == null)
		{
			return;
		}

		UIManager.SetLabel(m_ValueLabel,
			StrDictionary.GetClientDictionaryString(tabShow.TipTitleText));
	}

	private void UpdateRankData()
	{
		SMDRankActivityData rankData = MergeConsumeRankData.GetMergeConsumeRankList(m_CurActivityID);

		// An empty or missing list hides the scroll view and shows the no-rank tip; the player's
		// own row is still handled below.
		if (rankData == null || rankData.RankList.Count <= 0)
		{
			m_NoRanTips.SetActive(true);
			m_RankScroll.gameObject.SetActive(false);
		}
		else
		{
			m_NoRanTips.SetActive(false);
			m_RankScroll.gameObject.SetActive(true);
			int index = 0;
			for (int i = 0; i < rankData.RankList.Count; i++)
			{
				// Rows are reused by index. Extra rows from a longer earlier list are hidden below.
				GameObject curObj = UITool.GetOrCreateGo(index, m_RankGrid.transform, m_RightRankItem);
				curObj.SetActive(true);
				MergeConsumeRankInfo item = this.CheckAndAddComp<MergeConsumeRankInfo>(curObj);
				item.OnInitData(rankData.RankList[i], i);
				index++;
			}

			for (int j = index; j < m_RankGrid.transform.childCount; j++)
			{
				m_RankGrid.transform.GetChild(j).gameObject.SetActive(false);
			}

			m_RankGrid.Reposition();
			m_RankScroll.ResetPosition();
		}

		var myRankUnit = MergeConsumeRankData.GetMyRankUnit(m_CurActivityID);

		if (myRankUnit == null)
		{
			m_SelfRankItem.SetRootObjActive(false);
		}
		else
		{
			m_SelfRankItem.SetRootObjActive(true);
			
			// IntParam3 is the one-based rank, so rank 1 maps to index 0 and the first medal;
			// isSelf keeps the background as it is.
			m_SelfRankItem.OnInitData(myRankUnit, myRankUnit.IntParam3 - 1, true);
		}
	}
}
