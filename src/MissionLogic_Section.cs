/*
 * Drives the side-chapter reward panel, which has a horizontally scrolled list of chapter items on
 * the left and, for the selected chapter, its description, reward items, progress bar and claim
 * button on the right. Awake wires the components from the AttributeList and builds one chapter
 * item plus one effect container for each reward-table row. OnEnable subscribes to the reward and
 * chapter-click events and auto-selects a chapter. Arrow clicks, drag release, item clicks and
 * auto-select all end in OnSectionCenter, which refreshes the right side and starts a coroutine
 * that slides the list to the chosen item. The selection kept in m_nSelectSectionId is also read
 * by the claim logic.
 */
using System;
using System.Linq;
using Shark;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//流程说明
// 1：支线章节奖励所有UI
// 1.1 行为：刷新UI
//     1.1.1 左侧列表：计算列表中每个元素的中心点，记录当前中心点的坐标和元素所属章节ID
//     1.1.2 进度条：根据当前左侧某个章节被选中之后，以此为参数请求进度条更新

// 1.2 行为：主要生命周期
//     awake -》初始化组件 初始化左侧list
//     onEnable -》注册事件  判断自动选中 更新对应的右侧信息
//           左滑右滑
//           点击领奖
//           点击左右导航箭头
//     onDisable -》注销事件

// 1.3 交互：
//      1.3.1 左侧列表：根据左侧箭头选择左右章节
//                     根据左右滑动选择左右章节
//        行为：自动选中：优先选中可领奖的章节，否则选中当前进度所在章节

//      1.3.2 领取奖励：领奖请求callback中之后需要更新当前选中的章节

public class MissionLogic_Section : MissionLogic_Base
{
	public GameObject m_MainItem;
	public GameObject m_SectionItem;
	public UIGrid m_SectionGrid;
	public Transform m_SectionGridTr;
	public UIScrollView m_SectionScrollView;
	public UIDragScrollView m_SectionDragContainer;
	public UIButton m_sectionLeftButton;
	public UIButton m_sectionRightButton;
	public GameObject m_PrfbEmptyContainer;
	public UIGrid m_EffectGrid;
	public UIGrid m_BonusGrid;
	public GameObject m_GetBtn;
	public GameObject m_GetNotBtn;
	public UILabel m_SectionDescLabel;
	public UILabel m_SectionName;
	public UILabel m_CurrentSectionNum;
	public UILabel m_CurrentSectionName;
	public UISlider m_Progress;
	public UILabel m_ProgressLabel;
	public GameObject m_GetIcon;
	public GameObject m_Effect;

	private MissionSectionData m_sectionData;

	//选中的章节: 1、自动选中；2、用户左右滑动列表 3、用户通过左右箭头点击列表
	private int m_nSelectSectionId = -1;       //当前选择的章节Id
	private int m_nSelectSectionIndex = -1;    //当前选择的章节序号

	// Coroutine
	private Coroutine sectionMoveCor = null;
	
	/// <summary>
	/// Pulls each widget reference by fixed position from the AttributeList on this object, so the
	/// prefab's list order must match these indices; it also hooks up the arrow buttons and the
	/// claim button.
	/// </summary>
	private void InitAttr()
	{
		AttributeList mAttributeList = this.gameObject.GetComponent<AttributeList>();
		m_MainItem         = mAttributeList.m_lstGameObj[0];
		m_SectionItem      = mAttributeList.m_lstGameObj[1];
		m_SectionGrid      = mAttributeList.m_lstGameObj[2].GetComponent<UIGrid>();
		m_SectionGridTr    = m_SectionGrid.transform;
		m_SectionScrollView= mAttributeList.m_lstGameObj[3].GetComponent<UIScrollView>();
		m_SectionDragContainer = mAttributeList.m_lstGameObj[4].GetComponent<UIDragScrollView>();
		m_PrfbEmptyContainer = mAttributeList.m_lstGameObj[5];
		m_EffectGrid = mAttributeList.m_lstGameObj[6].GetComponent<UIGrid>();
		m_BonusGrid  = mAttributeList.m_lstGameObj[7].GetComponent<UIGrid>();
		m_GetBtn     = mAttributeList.m_lstGameObj[8];
		m_Progress   = mAttributeList.m_lstGameObj[9].GetComponent<UISlider>();
		m_GetIcon    = mAttributeList.m_lstGameObj[10];
		m_Effect     = mAttributeList.m_lstGameObj[11];
		m_GetNotBtn  = mAttributeList.m_lstGameObj[12];
		m_SectionDescLabel = mAttributeList.m_lstLabel[0];
		m_SectionName      = mAttributeList.m_lstLabel[1];
		m_CurrentSectionNum    = mAttributeList.m_lstLabel[2];
		m_CurrentSectionName = mAttributeList.m_lstLabel[3];
		m_ProgressLabel    = mAttributeList.m_lstLabel[4];
		m_sectionLeftButton  = mAttributeList.m_lstUIButton[0];
		m_sectionRightButton = mAttributeList.m_lstUIButton[1];
		m_sectionLeftButton.onClick.Add(new EventDelegate(OnClickLeftSection));
		m_sectionRightButton.onClick.Add(new EventDelegate(OnClickRightSection));
		m_GetBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(GetBtnOnClick));
	}
	
	public override void Awake()
	{
		InitAttr();
		// The section data must be fetched before InitSections runs, because InitSections reads
		// the current section ID and the all-complete flag to fill the current-section labels.
		m_sectionData = GameManager.gameManager.PlayerDataPool.MissionSectionData;
		InitSections();
		base.Awake();
		
		// Releasing a press on the shared drag container snaps the list to the nearest item; the
		// drag and scroll callbacks only return true.
		m_SectionDragContainer.OnPressCall  = OnSectionPressCall;
		m_SectionDragContainer.OnDragCall   = OnSectionDragCall;
		m_SectionDragContainer.OnScrollCall = OnSectionScrollCall;
	}

	public override void OnEnable()
	{
		base.OnEnable();
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMissionSectionReward, UpdateSectionProc);
		CEventManager.Instance.RegisterEvent<GameObject>(EEventType.Event_UpdateSection, OnSectionCenter);
		// Snaps the list back to position 0, then prefers a chapter that has an unclaimed reward.
		AutoSelect(0, SelectType.FirstReward);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMissionSectionReward, UpdateSectionProc);
		CEventManager.Instance.UnRegisterEvent<GameObject>(EEventType.Event_UpdateSection, OnSectionCenter);
		base.OnDisable();
	}
	
	protected override void UpdateMissionInfo()
	{
		UpdateMissionInfo(GetMainMission());
	}

	/// <summary>
	/// Picks the mission and, if no chapter is selected yet, takes that mission's section progress
	/// divided by 1000 as a chapter ID, the same encoding used for MissionSectionProc in
	/// OnSectionCenter; a value of -1 leaves the selection unset.
	/// </summary>
	public void UpdateMissionInfo(MissionUnit unit)
	{
		SetCurrentMission(unit);
		ResetMission();
		if (null != m_CurrentMissionUnit)
		{
			if (m_nSelectSectionId == -1)
			{
				int nSelectValue = GameManager.gameManager.MissionManager.GetMissionSectionProcess(m_CurrentMissionUnit.MissionId);
				if (nSelectValue != -1)
				{
					m_nSelectSectionId = nSelectValue/1000;
				}
			}
		}
	}

	/// <summary>
	/// OnSectionCenter hides the left arrow on index 0 and the right arrow on the last index, so
	/// while the button is visible the neighbour child it asks for exists.
	/// </summary>
	public void OnClickLeftSection()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021,1f);
		OnSectionCenter(m_SectionGrid.GetChild(m_nSelectSectionIndex - 1).gameObject);
	}

	public void OnClickRightSection()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021,1f);
		OnSectionCenter(m_SectionGrid.GetChild(m_nSelectSectionIndex + 1).gameObject);
	}

	//Drag Event
	private bool OnSectionPressCall(bool pressed)
	{
		// On release, turns the list's x offset into the nearest cell index and centers that item;
		// for example, x = -230 with cellWidth 100 gives 2.3, which rounds to 2 and is then
		// clamped into 0..childCount-1.
		if (!pressed)
		{
			float fClosetIndex = -m_SectionScrollView.transform.localPosition.x / m_SectionGrid.cellWidth;
			int nClosetIndex = Mathf.RoundToInt(fClosetIndex);
			if (nClosetIndex < 0)
			{
				nClosetIndex = 0;
			}
			else if(nClosetIndex >= m_SectionGrid.GetChildList().Count)
			{
				nClosetIndex =  m_SectionGrid.GetChildList().Count - 1;
			}

			OnSectionCenter(m_SectionGrid.GetChild(nClosetIndex)?.gameObject);
		}
		else
		{
			// A new press stops any slide in progress, so the coroutine does not keep moving the
			// list while the user drags it.
			if (null != sectionMoveCor)
			{
				StartCoroutineManager.inst.StopCoroutine(sectionMoveCor);
				sectionMoveCor = null;
			}
		}
		return true;
	}
	private bool OnSectionDragCall(Vector2 delta)
	{
		return true;
	}
	private bool OnSectionScrollCall(float delta)
	{
		return true;
	}

	/// <summary>
	/// Handles a newly chosen item: marks it selected, fills the right-hand description, rewards,
	/// progress and claim button, toggles the arrows, then restarts the slide coroutine. A null
	/// object, or one without the item component, is ignored.
	/// </summary>
	private void OnSectionCenter(GameObject go)
	{
		if (null == go) { return; }
		MissionSectionItem mCurCenterItem = this.CheckAndAddComp<MissionSectionItem>(go);
		if (null == mCurCenterItem) { return; }
		Tab_MissionSectionReward mMissionSectionData = DataInstance<Tab_MissionSectionReward>.Instance.GetDataById(mCurCenterItem.SectionId);
		m_nSelectSectionId = mCurCenterItem.SectionId;
		m_nSelectSectionId = mCurCenterItem.Index;
		int nIndex;
		// The value that ends up in m_nSelectSectionId is the number parsed from the object's
		// name, which InitSections sets to the section ID; the assignments above it remain only if
		// the name is not numeric.
		if (int.TryParse(go.name, out nIndex))
		{
			m_nSelectSectionId = nIndex;
		}
		// 左侧选中动效
		for (int i = 0; i < m_SectionGridTr.childCount; i++)
		{
			MissionSectionItem itemAttr =
				this.CheckAndAddComp<MissionSectionItem>(m_SectionGridTr.GetChild(i).gameObject);
			// InitSections creates the effect containers in step with the section items, so child
			// i of both grids belongs to the same section; each container copies its item's
			// selected or unselected scale.
			GameObject itemEffect = m_EffectGrid.transform.GetChild(i).gameObject;
			if (null != itemAttr)
			{
				itemAttr.SetSelect(itemAttr.SectionId == m_nSelectSectionId);
			}
			if (null != itemEffect && null != itemAttr)
			{
				itemEffect.transform.localScale = itemAttr.transform.localScale;
			}
		}
		// 右侧基础信息
		Tab_MissionSectionReward config = DataInstance<Tab_MissionSectionReward>.Instance.GetDataById(m_nSelectSectionId);
		if (config != null)
		{
			m_SectionDescLabel.text = config.SectionDesc;
			// 右侧奖励
			Transform rewardGridTrans = m_BonusGrid.transform;
			for (int i = 0; i < rewardGridTrans.childCount; i++)
			{
				GameObject itemObj = rewardGridTrans.GetChild(i).gameObject;
				//  初始化奖励item数据
				int nItemId  = config.RewardItemIDList[i];
				int nItemCnt = config.RewardItemNumList[i];
				if (nItemId == -1)
				{
					itemObj.SetActive(false);
				}
				else
				{
					itemObj.SetActive(true);
					SectionRewardItem itemAttr =  this.CheckAndAddComp<SectionRewardItem>(itemObj);
					Games.Item.CItem item = new Games.Item.CItem { ItemId = nItemId, ItemCount = nItemCnt };
					itemAttr.Init(item);
				}
			}
			m_BonusGrid.Reposition();
		}
		// 右侧进度
		int nProgress = 0; 
		// MissionSectionProc encodes chapter*1000 + percent, so 3045 means chapter 3 at 45%. The
		// selected chapter shows that percent if it is the current chapter, 100 if it has already
		// been passed, and 0 if it lies ahead.
		int nProgressValue = GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionProc;
		if (nProgressValue/1000 == m_nSelectSectionId)
		{
			nProgress = nProgressValue% 1000;
		}
		else if (nProgressValue/1000 > m_nSelectSectionId)
		{
			nProgress = 100;
		}
		m_Progress.value = (float)nProgress / 100f;
		m_ProgressLabel.text = string.Format("{0}%", nProgress);
		// 右侧领取按钮
		bool isGet = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionReward, m_nSelectSectionId - 1);
		m_GetIcon.SetActive(isGet);
		UILabel label = m_GetBtn.transform.Find("Label").GetComponent<UILabel>();
		// There are three states: a finished but unclaimed chapter shows the active button with
		// its effect, an unfinished one shows the disabled placeholder, and a claimed one hides
		// both buttons while m_GetIcon shows the claimed mark.
		if (!isGet && nProgress == 100)
		{
			m_GetBtn.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal,true);
			m_GetBtn.GetComponent<UIButton>().isEnabled = true;
			m_Effect.SetActive(true);
			m_GetBtn.SetActive(true);
			m_GetNotBtn.SetActive(false);
		}
		else if (!isGet)
		{
			m_GetBtn.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled,true);
			m_GetBtn.GetComponent<UIButton>().isEnabled = false;
			m_Effect.SetActive(false);
			m_GetBtn.SetActive(false);
			m_GetNotBtn.SetActive(true);
		}
		else
		{
			m_GetBtn.SetActive(false);
			m_GetNotBtn.SetActive(false);
		}

		if (null != mMissionSectionData)
		{
			m_SectionName.text = mMissionSectionData.Name;
		}
       
		m_sectionLeftButton.gameObject.SetActive(mCurCenterItem.Index>0);
		m_sectionRightButton.gameObject.SetActive(mCurCenterItem.Index<m_SectionGrid.GetChildList().Count-1);

		// Only one slide runs at a time, so the previous slide is stopped before the new one
		// starts.
		if (null != sectionMoveCor)
		{
			StartCoroutineManager.inst.StopCoroutine(sectionMoveCor);
		}
		sectionMoveCor = StartCoroutineManager.inst.StartCoroutine(ScrollSectionTo(mCurCenterItem));
	}
	
	/// <summary>
	/// Records the selected index, then moves the scroll view in equal steps to x =
	/// -Index*cellWidth, keeping the panel clip offset opposite to the position so the visible area
	/// follows. The step count is |delta|/10 clamped to 2..10, so a 40-unit move takes 4 steps and
	/// a 300-unit move takes 10. The loop runs steps+1 times so the last frame lands exactly on the
	/// target; if the list is already there, nothing moves.
	/// </summary>
	private IEnumerator ScrollSectionTo(MissionSectionItem vCenterItem)
	{
		m_nSelectSectionIndex = vCenterItem.Index;
		
		float tarPos = -vCenterItem.Index * m_SectionGrid.cellWidth;
		float currPos = m_SectionScrollView.transform.localPosition.x;
		float deltaPos = tarPos - currPos;
		if (deltaPos > float.Epsilon || deltaPos < -float.Epsilon)
		{
			int deltaTime = Convert.ToInt32(Mathf.Abs(deltaPos / 10f));
            
			if (deltaTime > 10)
			{
				deltaTime = 10;
			}
			else if (deltaTime < 2)
			{
				deltaTime = 2;
			}

			m_SectionScrollView.StopScroll();
			for (int i = 0; i <= deltaTime; ++i)
			{
				m_SectionScrollView.transform.localPosition = new Vector3(deltaPos * i / deltaTime + currPos
					, m_SectionScrollView.transform.localPosition.y
					, m_SectionScrollView.transform.localPosition.z);

				m_SectionScrollView.GetComponent<UIPanel>().clipOffset =
					new Vector2(-m_SectionScrollView.transform.localPosition.x,
						m_SectionScrollView.GetComponent<UIPanel>().clipOffset.y);
				yield return new WaitForSeconds(0.002f);
			}

			m_SectionScrollView.UpdatePosition();
			sectionMoveCor = null;
		}
	}
	
    ///Helper Method
	private MissionUnit GetMainMission()
	{
		// Returns the first active main mission, returning the pooled list to MyListPool once its
		// first element has been read. Otherwise it falls back to the first acceptable
		// main-mission ID that has a Tab_MissionBase row, wrapped in a new MissionUnit, or returns
		// null.
		List<MissionUnit> mMissionUnitsOfMain = GameManager.gameManager.MissionManager.GetMissionsByType(EMission_Type.EMT_MainMission);
		MissionUnit mainMission = mMissionUnitsOfMain.Count >0 ?  mMissionUnitsOfMain[0]: null;
		MyListPool<MissionUnit>.Recycle(mMissionUnitsOfMain);
		if (null != mainMission)
		{
			return mainMission;
		}
		//若当前没有有效主线任务则从可接取任务中进行检索
		List<int> mMissionUnitIdsBattle = GameManager.gameManager.MissionManager.MissionCache.GetMissionCanAccept((int)EMission_Type.EMT_MainMission,-1);
		for (int i = 0; i < mMissionUnitIdsBattle.Count; i++)
		{
			if (DataInstance<Tab_MissionBase>.Instance.GetDataById(mMissionUnitIdsBattle[i]) != null)
			{
				return new MissionUnit(mMissionUnitIdsBattle[i]);
			}
		}
		return null;
	}
	
	private void InitSections()
	{
		// Builds one list item per non-null reward row, in table order, plus a matching effect
		// container, and names each item by its ID so OnSectionCenter can parse it back. Index is
		// set to ID - 1, so an item's position matches its ID only when the IDs run 1, 2, 3 and so
		// on in table order.
		List<Tab_MissionSectionReward> SectionDataList = DataInstance<Tab_MissionSectionReward>.Instance.ListData;
		for (int i = 0; i < SectionDataList.Count; i++)
		{
			if (SectionDataList[i] != null)
			{
				GameObject sectionObj = NGUITools.AddChild(m_SectionGrid.gameObject, m_SectionItem, false);
				sectionObj.name       = SectionDataList[i].ID.ToString();

				GameObject effectContainer = NGUITools.AddChild(m_EffectGrid.gameObject, m_PrfbEmptyContainer, false);
				effectContainer.SetActive(true);
				
				MissionSectionItem SectionAttr = this.CheckAndAddComp<MissionSectionItem>(sectionObj);
				if (SectionAttr != null)
				{
					SectionAttr.Init(SectionDataList[i].ID, SectionDataList[i].ID - 1, SectionDataList[i].Icon, m_SectionScrollView);
					SectionAttr.SetDel(OnSectionPressCall, OnSectionDragCall, OnSectionScrollCall);
				}

				// When all chapters are complete every row matches, so the labels end up showing
				// the last row.
				if (SectionDataList[i].ID == m_sectionData.MissionSectionId || m_sectionData.IsAllSectionComplete)
				{
					m_CurrentSectionName.text = SectionDataList[i].Name;
					m_CurrentSectionNum.text = SectionDataList[i].SectionOrder;
				}
			}
		}
		
		m_SectionGrid.Reposition();
		m_EffectGrid.Reposition();
	}
	
	//自动选择最近的
	enum SelectType
	{
		Default,         //默认选中当前进度所在章节
		ResetSelected,   //选中之前选中的章节
		Next,            //选中继该位置之后的下一章节
		FirstReward,     //选中第一个可领取的奖励或当前进度所在章节
	}
	/// <summary>
	/// A resetSection of 0 or more snaps the list to that index without animation, while -1 keeps
	/// the current position. If the chosen ID has no config row it falls back to the current
	/// chapter, and if that is also missing it falls back to the last item. The item is fetched at
	/// child position ID - 1.
	/// </summary>
	private void AutoSelect(int resetSection = -1, SelectType selectType = SelectType.Default)
	{
		// restart the section ui
		if (resetSection >= 0)
		{
			m_SectionScrollView.transform.localPosition = new Vector3(-resetSection * m_SectionGrid.cellWidth
				, m_SectionScrollView.transform.localPosition.y
				, m_SectionScrollView.transform.localPosition.z);

			m_SectionScrollView.GetComponent<UIPanel>().clipOffset =
				new Vector2(-m_SectionScrollView.transform.localPosition.x,
					m_SectionScrollView.GetComponent<UIPanel>().clipOffset.y);
		}
		
		// Without section data, the last item is selected.
		if (null == m_sectionData)
		{
			// Default: last section
			OnSectionCenter(m_SectionGridTr.GetChild(m_SectionGridTr.childCount - 1).gameObject);
			return;
		}

		//auto select

		int nAutoSelId;
		switch (selectType)
		{
			case SelectType.FirstReward:
				nAutoSelId = m_sectionData.IsCanGetSectionReward()
					? m_sectionData.MissionSectionIdOfUnGetReward : m_sectionData.MissionSectionId;
				break;
			case SelectType.Next:
				// Next moves on by one ID if that row exists, and otherwise returns to the current
				// chapter.
				nAutoSelId = (null != DataInstance<Tab_MissionSectionReward>.Instance.GetDataById(m_nSelectSectionId + 1))
					? m_nSelectSectionId + 1 : m_sectionData.MissionSectionId;
				break;
			case SelectType.ResetSelected:
				nAutoSelId = m_nSelectSectionId;
				break;
			default:
				nAutoSelId = m_sectionData.MissionSectionId;
				break;
		}

		//有效性判断
		if (null == DataInstance<Tab_MissionSectionReward>.Instance.GetDataById(nAutoSelId))
		{
			nAutoSelId = m_sectionData.MissionSectionId;
		}
		if (null == DataInstance<Tab_MissionSectionReward>.Instance.GetDataById(nAutoSelId))
		{
			OnSectionCenter(m_SectionGridTr.GetChild(m_SectionGridTr.childCount - 1).gameObject);
		}
		else
		{
			OnSectionCenter(m_SectionGridTr.GetChild(nAutoSelId - 1).gameObject);
		}
	}

	//领取奖励
	public void GetBtnOnClick()
	{
		if (m_GetBtn)
		{
			// 当前选中章节不可领取
			if (m_GetBtn.GetComponent<UIButton>().state == UIButtonColor.State.Disabled)
			{
				AutoSelect(-1, SelectType.FirstReward);
				//若已没有可领的奖励
				if (!m_sectionData.IsCanGetSectionReward())
				{
					MessageTipManager.ShowTips(11449);
					return;
				}
			}
		}

		//非章节的首个奖领取
		if (m_nSelectSectionId > 1 && !BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionReward, m_nSelectSectionId - 1 - 1))
		{
			MessageTipManager.ShowTips(11444);
			AutoSelect(-1, SelectType.FirstReward);
			return;
		}
		//已领奖
		if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionReward, m_nSelectSectionId - 1))
		{
			MessageTipManager.ShowTips(11420);
			return;
		}
		//领取奖励
		CG_ReceiveMissionSectionReward_Ask mReceiveMissionSectionReward_ask =
			new CG_ReceiveMissionSectionReward_Ask();
		// No fields of the request are set here before it is sent.
		NetworkSystem.Instance.SendMessage(mReceiveMissionSectionReward_ask);
	}

	/// <summary>
	/// Registered in OnEnable for Event_UpdateMissionSectionReward, this re-selects the first
	/// claimable chapter whenever that event fires, without moving the list.
	/// </summary>
	private void UpdateSectionProc()
	{
		AutoSelect(-1, SelectType.FirstReward);
    }

}
