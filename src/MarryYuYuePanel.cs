/*
 * Shows the wedding booking window: time slots from Tab_MarrySceneInfo, a row of reward item icons
 * and the couple's names. OnEnable builds one hidden row per slot. Start clears the stored stage
 * list, sends CG_UpdateYuYueList_Ask and fills the static parts. When Event_UpdateHunLiStage
 * delivers slot states, UpdateHunLiStage labels and shows each row, records the player's own
 * booking in bFlag and scrolls past missed slots. Clicking a row stores its index in nTagId. The
 * confirm button checks selection, existing booking, mission flag, time and stage, then sends
 * CG_OrderWedding_Ask with that index.
 */
using Games.Item;
using Shark;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class MarryYuYuePanel : ComponentBase
{
	public UIScrollView m_ScrollView;

	public UIGrid m_Grid;

	public GameObject m_Tag;

	public UILabel m_TimeLabel;

	public GameObject m_ItemList;

	public UILabel m_Name_1;

	public UILabel m_Name_2;

	/// <summary>
	/// Gathers every list received through UpdateHunLiStage; OnClickBtn indexes it by the selected
	/// row.
	/// </summary>
	private List<SMDMarryInfo> MyStageList;

	/// <summary>
	/// Set when a received slot belongs to the player; while true, OnClickBtn refuses further
	/// bookings.
	/// </summary>
	private bool bFlag = false;

	private int ItemListCount = 6;

	/// <summary>
	/// Base config id: reward slot i (1 to 6) reads Tab_ClientConfig id ItemFirst + i, which is
	/// 2504 to 2509.
	/// </summary>
	private int ItemFirst = 2503;

	private int m_BitNum;

	/// <summary>
	/// Zero-based index of the selected row; -1 until a row is clicked.
	/// </summary>
	private int nTagId = -1;

	private int m_MissTimeNum = 0;

	/// <summary>
	/// Number of missed slots that may stay visible before the list is scrolled.
	/// </summary>
	private int m_ShowNum = 3;

	/// <summary>
	/// Missed-slot text, compared with a row's status label in OnClickTag to choose the red colour.
	/// </summary>
	private string m_YiCuoGuo;

	public override void Awake()
	{
		m_YiCuoGuo = StrDictionary.GetClientDictionaryString(2030390);
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(7303);
		AttributeList component = base.transform.GetComponent<AttributeList>();
		m_ScrollView = component.m_lstGameObj[0].GetComponent<UIScrollView>();
		m_Grid = component.m_lstGameObj[1].GetComponent<UIGrid>();
		m_Tag = component.m_lstGameObj[2];
		m_TimeLabel = component.m_lstGameObj[3].GetComponent<UILabel>();
		m_ItemList = component.m_lstGameObj[4];
		m_Name_1 = component.m_lstGameObj[5].GetComponent<UILabel>();
		m_Name_2 = component.m_lstGameObj[6].GetComponent<UILabel>();
		component.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
		component.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickHelp));
		component.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickBtn));
		// Runs the enable path and then Start directly, so rows exist before the stage list
		// request is sent.
		OnEnable();
		Start();
	}

	public void Start()
	{
		// A new list is made here, so stage data gathered before this start is dropped.
		MyStageList = new List<SMDMarryInfo>();
		MyStageList.Clear();
		CG_UpdateYuYueList_Ask cG_UpdateYuYueList_Ask = new CG_UpdateYuYueList_Ask();
		NetworkSystem.Instance.SendMessage(cG_UpdateYuYueList_Ask);
		InitPanel();
		bFlag = false;
	}

	public override void OnEnable()
	{
		InitHunLiList();
		CEventManager.Instance.RegisterEvent<List<SMDMarryInfo>>(EEventType.Event_UpdateHunLiStage, UpdateHunLiStage);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<List<SMDMarryInfo>>(EEventType.Event_UpdateHunLiStage, UpdateHunLiStage);
	}

	public override void OnDestroy()
	{
		OnDisable();
	}

	private void InitPanel()
	{
		InitItemList();
		InitName();
		UpdateTime();
	}

	private void InitItemList()
	{
		for (int i = 1; i <= ItemListCount; i++)
		{
			UIItemCtrl uIItemCtrl = null;
			Tab_ClientConfig dataById = DataInstance<Tab_ClientConfig>.Instance.GetDataById(ItemFirst + i);
			if (dataById != null)
			{
				CItem cItem = new CItem();
				cItem.ItemId = dataById.Param;
				// Each icon goes on the child of m_ItemList named by its slot number. A missing
				// config row leaves that icon as it was.
				uIItemCtrl = CheckAndAddComp<UIItemCtrl>(m_ItemList.transform.Find(i.ToString()).gameObject);
				uIItemCtrl.ChangeItem(cItem, m_BitNum);
				uIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
			}
		}
	}

	private void InitName()
	{
		// With Sex 2 the partner's name goes to m_Name_1 and the player's to m_Name_2; any other
		// value swaps them.
		if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 2)
		{
			m_Name_1.text = GameManager.gameManager.PlayerDataPool.PartnerName;
			m_Name_2.text = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.RoleName;
		}
		else
		{
			m_Name_2.text = GameManager.gameManager.PlayerDataPool.PartnerName;
			m_Name_1.text = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.RoleName;
		}
	}

	private void UpdateTime()
	{
		// The same mission flag decides in OnClickBtn whether a booking request may be sent.
		if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMissionFlagId_RidPoPlay))
		{
			m_TimeLabel.text = StrDictionary.GetClientDictionaryString(2030388);
		}
		else
		{
			m_TimeLabel.text = StrDictionary.GetClientDictionaryString(2030389);
		}
	}

	private void UpdateHunLiStage(List<SMDMarryInfo> StageList)
	{
		MyStageList.AddRange(StageList);
		UpdateTime();
		m_MissTimeNum = 0;
		// CurServerTime is multiplied by 10000 to get DateTime ticks of 100 ns, so it is read as
		// milliseconds. Only the time of day is used.
		DateTime dateTime = new DateTime(ServerTimeHelper.CurServerTime * 10000);
		// Entry i is drawn on grid child i and timed by config id i + 1, matching the zero-based
		// row names from InitHunLiList.
		for (int i = 0; i < StageList.Count; i++)
		{
			Tab_MarrySceneInfo dataById = DataInstance<Tab_MarrySceneInfo>.Instance.GetDataById(i + 1);
			if (dataById == null)
			{
				continue;
			}
			((Component)m_Grid.GetChild(i).Find("1")).GetComponent<UILabel>().color = Utils.GetColorByString("4263DC");
			// Time of day packed as HHMMSS to match StartTime; for example, 14:05:30 gives 140530.
			// Slots already started count as missed.
			if (dateTime.Hour * 10000 + dateTime.Minute * 100 + dateTime.Second > dataById.StartTime)
			{
				((Component)m_Grid.GetChild(i).Find("2")).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2030390);
				((Component)m_Grid.GetChild(i).Find("2")).GetComponent<UILabel>().color = Utils.GetColorByString("F93F4C");
				m_MissTimeNum++;
			}
			else if (Singleton<ObjManager>.Instance.MainPlayer.GUID == StageList[i].XinRen_1.Guid || Singleton<ObjManager>.Instance.MainPlayer.GUID == StageList[i].XinRen_2.Guid)
			{
				((Component)m_Grid.GetChild(i).Find("2")).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2030391);
				((Component)m_Grid.GetChild(i).Find("2")).GetComponent<UILabel>().color = Utils.GetColorByString("4263DC");
				((Component)m_Grid.GetChild(i).Find("True")).gameObject.SetActive(value: true);
				// The player's own booking takes precedence over the slot's stage value.
				bFlag = true;
			}
			else if (StageList[i].Stage == 1)
			{
				((Component)m_Grid.GetChild(i).Find("2")).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2030392);
				((Component)m_Grid.GetChild(i).Find("2")).GetComponent<UILabel>().color = Utils.GetColorByString("F93F4C");
			}
			else
			{
				((Component)m_Grid.GetChild(i).Find("2")).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2030393);
				((Component)m_Grid.GetChild(i).Find("2")).GetComponent<UILabel>().color = Utils.GetColorByString("4263DC");
			}
			// Rows are created hidden and become visible here once they have a state.
			if (!((Component)m_Grid.GetChild(i)).gameObject.activeSelf)
			{
				((Component)m_Grid.GetChild(i)).gameObject.SetActive(value: true);
			}
		}
		// With three or fewer missed slots the list keeps its position.
		if (m_MissTimeNum <= m_ShowNum)
		{
			return;
		}
		int num = 0;
		if (m_MissTimeNum < 12)
		{
			// 57 is the row step: 5 missed slots give (5 - 3) * 57 - 1 = 113. The view moves up
			// 113 and its clip offset becomes -113, keeping the clip area in place. With 12 or
			// more missed slots the fixed 546 is used.
			num = (m_MissTimeNum - m_ShowNum) * 57 - 1;
			((Component)m_ScrollView).transform.localPosition = new Vector3(((Component)m_ScrollView).transform.localPosition.x, num, ((Component)m_ScrollView).transform.localPosition.z);
			((Component)m_ScrollView).GetComponent<UIPanel>().clipOffset = new Vector2(0f, -num);
		}
		else
		{
			((Component)m_ScrollView).transform.localPosition = new Vector3(((Component)m_ScrollView).transform.localPosition.x, 546f, ((Component)m_ScrollView).transform.localPosition.z);
			((Component)m_ScrollView).GetComponent<UIPanel>().clipOffset = new Vector2(0f, -546f);
		}
	}

	private void InitHunLiList()
	{
		// All rows are destroyed first, so each enable rebuilds them and drops any earlier states.
		NGUITools.DestroyChildren(m_Grid.transform);
		List<Tab_MarrySceneInfo> listData = DataInstance<Tab_MarrySceneInfo>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			Tab_MarrySceneInfo tab_MarrySceneInfo = listData[i];
			if (tab_MarrySceneInfo == null)
			{
				continue;
			}
			GameObject gameObject = NGUITools.AddChild(m_Grid.gameObject, m_Tag);
			// Row names are ID - 1, zero-based, so OnClickTag parses the index used for
			// MyStageList and TimeId.
			gameObject.name = (tab_MarrySceneInfo.ID - 1).ToString();
			if (gameObject.activeSelf)
			{
				gameObject.SetActive(value: false);
			}
			gameObject.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickTag, gameObject));
			StringBuilder stringBuilder = MyStrBuilder.Get();
			// Times are HHMMSS integers; for example, StartTime 190000 and EndTime 193000 produce
			// "19:00-19:30".
			stringBuilder.Append((tab_MarrySceneInfo.StartTime / 10000).ToString("00"));
			stringBuilder.Append(":");
			stringBuilder.Append((tab_MarrySceneInfo.StartTime / 100 % 100).ToString("00"));
			stringBuilder.Append("-");
			stringBuilder.Append((tab_MarrySceneInfo.EndTime / 10000).ToString("00"));
			stringBuilder.Append(":");
			stringBuilder.Append((tab_MarrySceneInfo.EndTime / 100 % 100).ToString("00"));
			string text = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			((Component)gameObject.transform.Find("1")).GetComponent<UILabel>().text = text;
		}
	}

	public void OnClickTag(GameObject Go)
	{
		// Hides the Active overlay of the previous selection, found by the path "<index>/Active".
		if (nTagId != -1)
		{
			((Component)m_Grid.transform.Find(nTagId + "/Active")).gameObject.SetActive(value: false);
		}
		nTagId = int.Parse(Go.name);
		((Component)Go.transform.Find("Active")).gameObject.SetActive(value: true);
		UILabel component = ((Component)Go.transform.Find("Active").Find("2")).GetComponent<UILabel>();
		((Component)Go.transform.Find("Active").Find("1")).GetComponent<UILabel>().text = ((Component)Go.transform.Find("1")).GetComponent<UILabel>().text;
		((Component)Go.transform.Find("Active").Find("1")).GetComponent<UILabel>().color = Utils.GetColorByString("2D303C");
		string text = ((Component)Go.transform.Find("2")).GetComponent<UILabel>().text;
		if (text == m_YiCuoGuo)
		{
			component.color = Utils.GetColorByString("F93F4C");
		}
		else
		{
			component.color = Utils.GetColorByString("2D303C");
		}
		component.text = text;
	}

	public void OnClickBtn()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);
		// With no selection nTagId is -1, so the lookup uses id 0. Whenever no config row comes
		// back, tip 34612 is shown and nothing is sent.
		Tab_MarrySceneInfo dataById = DataInstance<Tab_MarrySceneInfo>.Instance.GetDataById(nTagId + 1);
		if (dataById == null)
		{
			MessageTipManager.ShowTips(34612);
			return;
		}
		if (bFlag)
		{
			MessageTipManager.ShowTips(34609);
			return;
		}
		// Requests go out only when the mission flag is set; otherwise the tip shown depends on
		// TemporaryMarryType.
		if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMissionFlagId_RidPoPlay))
		{
			DateTime dateTime = new DateTime(ServerTimeHelper.CurServerTime * 10000);
			int num = dateTime.Hour * 10000 + dateTime.Minute * 100 + dateTime.Second;
			// A slot whose start time has passed, or whose stage is 1, is refused; otherwise the
			// request carries the zero-based index.
			if (num >= dataById.StartTime)
			{
				MessageTipManager.ShowTips(34566);
			}
			else if (MyStageList[nTagId].Stage == 1)
			{
				MessageTipManager.ShowTips(34567);
			}
			else
			{
				CG_OrderWedding_Ask cG_OrderWedding_Ask = new CG_OrderWedding_Ask();
				cG_OrderWedding_Ask.TimeId = nTagId;
				NetworkSystem.Instance.SendMessage(cG_OrderWedding_Ask);
			}
		}
		else if (GameManager.gameManager.PlayerDataPool.TemporaryMarryType != 2)
		{
			MessageTipManager.ShowTips(34629);
		}
		else
		{
			MessageTipManager.ShowTips(34504);
		}
	}

	public void OnClickClose()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);
		UIManager.CloseUI(UIInfo.MarryYuYue, bPlayAni: true, bAddHistroy: false, null);
	}

	public void OnClickHelp()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		// String table text holds line breaks as a backslash followed by n, and these are turned
		// into real newlines.
		HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(34544).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(34543));
	}
}
