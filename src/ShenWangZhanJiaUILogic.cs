/*
 * Runs a screen of ZhanJia items made of a main panel, a bag panel, and train and history
 * sub-panels. Awake binds about sixty scene objects by fixed index, builds the season and Jie
 * filter dropdowns, fills the core slot and six equipped slots, totals their attributes and sets
 * the button red points. The bag lists items through a recycling scroll view; three integer masks
 * filter it, and any mask of zero or below means "no filter". Handlers registered with
 * CEventManager in OnEnable refresh the panels when items are added, removed, equipped, trained or
 * decomposed. Flags keep a repeated open request from re-running a panel's open path, and Update
 * rewrites a countdown to the current season's end.
 */
using System.Collections.Generic;
using System.Text;
using Shark;
using UnityEngine;

public class ShenWangZhanJiaUILogic : ComponentBase
{
	/// <summary>
	/// Core slot of the main panel, always shown with component 1; EquipedList holds components 2
	/// to 7.
	/// </summary>
	private ZhanJiaItemCtrl m_Core;

	/// <summary>
	/// Bag-panel copy of the core slot; BagEquipList mirrors EquipedList inside the bag panel.
	/// </summary>
	private ZhanJiaItemCtrl m_BagCore;

	private GameObject WrapSVContentObj;

	private ItemWrapScrollViewContent WrapSVContent;

	private GameObject BagPanel;

	private UIGrid BagItemList;

	private UIScrollView BagItemScrollView;

	private GameObject BagItemUnit;

	private GameObject BagEffectRoot;

	private UIScrollView SeasonScrollView;

	private Transform SeasonMaskList;

	private UILabel BagSeasonLabel;

	private GameObject SelectSeasonPanel;

	private UIScrollView QualityScrollView;

	private Transform QualityMaskList;

	private UILabel BagQualityLabel;

	private GameObject SelectQualityPanel;

	private UIScrollView JieScrollView;

	private Transform JieMaskList;

	private UILabel BagJieLabel;

	private GameObject SelectJiePanel;

	private GameObject m_seasonArrow;

	private GameObject m_seasonArrowOpened;

	private GameObject m_qualityArrow;

	private GameObject m_qualityArrowOpened;

	private GameObject m_jieArrow;

	private GameObject m_jieArrowOpened;

	private GameObject m_SeasonItemUnit;

	private GameObject m_JieItemUnit;

	private GameObject m_zhanJiaTrainPanel;

	private GameObject m_decomposeBtnRedPoint;

	private GameObject m_bagBtnRedPoint;

	private GameObject m_trainBtnRedPoint;

	private GameObject m_historyBtnRedPoint;

	private GameObject m_attrRoot;

	private GameObject m_noAttr;

	private UILabel m_zhanJiaAttrLabel;

	private GameObject m_HistroyPanel;

	private GameObject m_MainPanel;

	private UILabel m_DescLabel;

	private UIPanel m_seasonMaskPanel;

	private UIScrollView m_seasonMaskScrollView;

	private UISprite m_seasonBg;

	/// <summary>
	/// Slot i holds component i + 2, so index 0 is component 2 and index 5 is component 7.
	/// </summary>
	private ZhanJiaItemCtrl[] EquipedList = null;

	private ZhanJiaItemCtrl[] BagEquipList = null;

	/// <summary>
	/// Passed to ItemWrapScrollViewContent.Init as the row size in pixels.
	/// </summary>
	private int nItemSize = 82;

	/// <summary>
	/// Logical row count for the wrap content. OnGotoBack ignores real indices at or above this
	/// value, so BagList entries past 500 are never bound to a row.
	/// </summary>
	private int nTotleCount = 500;

	/// <summary>
	/// Number of pooled row objects that CreateItemObj actually creates and reuses while scrolling.
	/// </summary>
	private int nActualCount = 35;

	/// <summary>
	/// Guard flags. The matching Show method does nothing while its flag is set, and the close
	/// handlers clear it.
	/// </summary>
	private bool m_isShowingEquipBag = false;

	private bool m_isShowingEquipTrain = false;

	private bool m_isShowingHistroyPanel = false;

	/// <summary>
	/// Bag filters. -1, or any value of zero or below, disables the filter; a positive value must
	/// equal the item's season id, table Quality or table Stage.
	/// </summary>
	private int SeasonMask = -1;

	private int QualityMask = -1;

	private int JieMask = -1;

	/// <summary>
	/// Six attribute rows for general attributes; zhanjiaAttrList holds the two rows used only for
	/// attribute ids 319 and 320.
	/// </summary>
	private List<Transform> attrList = null;

	private List<Transform> zhanjiaAttrList = null;

	/// <summary>
	/// Filtered and sorted bag items backing the scroll view; the wrap content's real index N shows
	/// BagList[N].
	/// </summary>
	private List<SMDShenWangEquip> BagList = null;

	private string DECOMPOSE_EFFECT_NAME = "WS_ui_shenwen_06";

	/// <summary>
	/// Seconds part of the last countdown written. The label is rebuilt only when this changes,
	/// which is at most once per second.
	/// </summary>
	private int m_lastSecond = -1;

	/// <summary>
	/// OnDestroy tears down the model scene only while this is true. OnGetPathBtnClick clears it so
	/// the scene survives when the obtain UI opens.
	/// </summary>
	private bool m_isNeedDeleteScene = true;

	/// <summary>
	/// Read through GameManager on every access, so it always reflects the current player data
	/// pool.
	/// </summary>
	private ZhanJiaData ZhanJiaData => GameManager.gameManager.PlayerDataPool.ZhanJiaData;

	/// <summary>
	/// InitBind writes into EquipedList, BagEquipList and both attribute lists, so they are
	/// allocated first. The explicit OnEnable call then needs InitBind's "-1" dropdown entries,
	/// because InitBagPanel looks them up by name.
	/// </summary>
	public override void Awake()
	{
		m_isNeedDeleteScene = true;
		EquipedList = new ZhanJiaItemCtrl[6];
		BagEquipList = new ZhanJiaItemCtrl[6];
		attrList = new List<Transform>();
		zhanjiaAttrList = new List<Transform>();
		BagList = new List<SMDShenWangEquip>();
		InitBind();
		OnEnable();
		InitEquipList();
		UpdateAttrRoot();
		UpdateBtnRedPoint();
		// The boss model is shown straight away if the scene is already loaded; otherwise
		// LoadFinish shows it once loading completes.
		if (!GameManager.gameManager.ZhanJiaManager.IsLoaded)
		{
			GameManager.gameManager.ZhanJiaManager.LoadModelScene(LoadFinish);
		}
		else
		{
			GameManager.gameManager.ZhanJiaManager.ShowBoss();
		}
		CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	private void LoadFinish()
	{
		GameManager.gameManager.ZhanJiaManager.ShowBoss();
	}

	/// <summary>
	/// Every index into m_lstGameObj and m_lstUIButton is fixed and must match the order set on the
	/// prefab's AttributeList. The local attrList hides the field of the same name, which is
	/// reached through this.attrList.
	/// </summary>
	public void InitBind()
	{
		AttributeList attrList = GetAttrList();
		m_Core = CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[0]);
		EquipedList[0] = CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[1]);
		EquipedList[1] = CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[2]);
		EquipedList[2] = CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[3]);
		EquipedList[3] = CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[4]);
		EquipedList[4] = CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[5]);
		EquipedList[5] = CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[6]);
		BagPanel = attrList.m_lstGameObj[7];
		m_seasonArrow = attrList.m_lstGameObj[8];
		m_seasonArrowOpened = attrList.m_lstGameObj[9];
		m_qualityArrow = attrList.m_lstGameObj[10];
		m_qualityArrowOpened = attrList.m_lstGameObj[11];
		m_jieArrow = attrList.m_lstGameObj[12];
		m_jieArrowOpened = attrList.m_lstGameObj[13];
		SeasonScrollView = attrList.m_lstGameObj[14].GetComponent<UIScrollView>();
		SeasonMaskList = attrList.m_lstGameObj[15].transform;
		BagSeasonLabel = attrList.m_lstGameObj[16].GetComponent<UILabel>();
		SelectSeasonPanel = attrList.m_lstGameObj[17];
		QualityScrollView = attrList.m_lstGameObj[18].GetComponent<UIScrollView>();
		QualityMaskList = attrList.m_lstGameObj[19].transform;
		BagQualityLabel = attrList.m_lstGameObj[20].GetComponent<UILabel>();
		SelectQualityPanel = attrList.m_lstGameObj[21];
		JieScrollView = attrList.m_lstGameObj[22].GetComponent<UIScrollView>();
		JieMaskList = attrList.m_lstGameObj[23].transform;
		BagJieLabel = attrList.m_lstGameObj[24].GetComponent<UILabel>();
		SelectJiePanel = attrList.m_lstGameObj[25];
		BagItemList = attrList.m_lstGameObj[26].GetComponent<UIGrid>();
		WrapSVContentObj = attrList.m_lstGameObj[26];
		BagItemUnit = attrList.m_lstGameObj[27];
		m_BagCore = CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[28]);
		BagEquipList[0] = CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[29]);
		BagEquipList[1] = CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[30]);
		BagEquipList[2] = CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[31]);
		BagEquipList[3] = CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[32]);
		BagEquipList[4] = CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[33]);
		BagEquipList[5] = CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[34]);
		m_SeasonItemUnit = attrList.m_lstGameObj[35];
		m_JieItemUnit = attrList.m_lstGameObj[36];
		this.attrList.Clear();
		this.attrList.Add(attrList.m_lstGameObj[37].transform);
		this.attrList.Add(attrList.m_lstGameObj[38].transform);
		this.attrList.Add(attrList.m_lstGameObj[39].transform);
		this.attrList.Add(attrList.m_lstGameObj[40].transform);
		this.attrList.Add(attrList.m_lstGameObj[41].transform);
		this.attrList.Add(attrList.m_lstGameObj[42].transform);
		zhanjiaAttrList.Clear();
		zhanjiaAttrList.Add(attrList.m_lstGameObj[43].transform);
		zhanjiaAttrList.Add(attrList.m_lstGameObj[44].transform);
		m_attrRoot = attrList.m_lstGameObj[45];
		m_noAttr = attrList.m_lstGameObj[46];
		m_zhanJiaAttrLabel = attrList.m_lstGameObj[47].GetComponent<UILabel>();
		m_zhanJiaTrainPanel = attrList.m_lstGameObj[48];
		CheckAndAddComp<ZhanJiaTrainPanel>(m_zhanJiaTrainPanel, false);
		m_HistroyPanel = attrList.m_lstGameObj[49];
		CheckAndAddComp<ZhanJiaHistroyPanel>(m_HistroyPanel, false);
		m_MainPanel = attrList.m_lstGameObj[50];
		m_decomposeBtnRedPoint = attrList.m_lstGameObj[51];
		m_bagBtnRedPoint = attrList.m_lstGameObj[52];
		m_trainBtnRedPoint = attrList.m_lstGameObj[53];
		m_historyBtnRedPoint = attrList.m_lstGameObj[54];
		BagEffectRoot = attrList.m_lstGameObj[55];
		m_DescLabel = attrList.m_lstGameObj[56].GetComponent<UILabel>();
		BagItemScrollView = attrList.m_lstGameObj[57].GetComponent<UIScrollView>();
		m_seasonMaskPanel = attrList.m_lstGameObj[58].GetComponent<UIPanel>();
		m_seasonMaskScrollView = attrList.m_lstGameObj[58].GetComponent<UIScrollView>();
		m_seasonBg = attrList.m_lstGameObj[59].GetComponent<UISprite>();
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseBtnOnClick));
		attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnCloseBagPanelBtnClick));
		GameObject gameObject = null;
		UIEventListener.Get(attrList.m_lstUIButton[2].gameObject).onClick = OnShowSeasonBtnClick;
		List<Tab_ShenWangZhanJiaBase> listData = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.ListData;
		int num = 0;
		// Walks the season table from its end, so rows come out in reverse table order. Only ids
		// up to CurrSeasonId are added, and num counts them without the "-1" entry added
		// afterwards.
		for (int num2 = listData.Count - 1; num2 >= 0; num2--)
		{
			if (listData[num2].Id <= ZhanJiaData.CurrSeasonId)
			{
				gameObject = Object.Instantiate(m_SeasonItemUnit, SeasonMaskList);
				// The row's name is its season id, and OnSeasonBtnClick parses that name back into
				// SeasonMask.
				gameObject.name = listData[num2].Id.ToString();
				gameObject.transform.Find("Label").GetComponent<UILabel>().text = listData[num2].Tag;
				gameObject.SetActive(value: true);
				UIEventListener.Get(gameObject).onClick = OnSeasonBtnClick;
				num++;
			}
		}
		// Adds the "no filter" row last, named "-1". InitBagPanel finds it by this name to reset
		// the label.
		gameObject = Object.Instantiate(m_SeasonItemUnit, SeasonMaskList);
		gameObject.name = "-1";
		gameObject.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1150070);
		gameObject.SetActive(value: true);
		UIEventListener.Get(gameObject).onClick = OnSeasonBtnClick;
		SeasonMaskList.GetComponent<UIGrid>().Reposition();
		// Sizes the dropdown from num, which excludes the "-1" row, so the panel actually holds
		// num + 1 rows.
		UpdateSeasonMaskListSize(num);
		UIEventListener.Get(attrList.m_lstUIButton[3].gameObject).onClick = OnCloseSeasonBtnClick;
		UIEventListener.Get(attrList.m_lstUIButton[4].gameObject).onClick = OnShowQualityBtnClick;
		// Only the first six children of the quality list get a click handler. Their names are
		// parsed as the quality mask, and InitBagPanel expects one of them to be named "-1".
		for (int i = 0; i < 6; i++)
		{
			UIEventListener.Get(QualityMaskList.GetChild(i).gameObject).onClick = OnQualityBtnClick;
		}
		UIEventListener.Get(attrList.m_lstUIButton[5].gameObject).onClick = OnCloseQualityBtnClick;
		UIEventListener.Get(attrList.m_lstUIButton[6].gameObject).onClick = OnShowJieBtnClick;
		List<Tab_ShenWangZhanJiaEquip> listData2 = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.ListData;
		int num3 = 0;
		// Finds the highest Stage in the equip table. For stages 1 to 5 the loop below creates
		// rows "5" down to "1", then a "-1" row; an empty table leaves num3 at 0, so only "-1"
		// exists.
		for (int j = 0; j < listData2.Count; j++)
		{
			if (listData2[j].Stage > num3)
			{
				num3 = listData2[j].Stage;
			}
		}
		for (int num4 = num3; num4 > 0; num4--)
		{
			gameObject = Object.Instantiate(m_JieItemUnit, JieMaskList);
			gameObject.name = num4.ToString();
			gameObject.transform.Find("Label").GetComponent<UILabel>().text = num4 + StrDictionary.GetClientDictionaryString(60000045);
			UIEventListener.Get(gameObject).onClick = OnJieBtnClick;
			gameObject.SetActive(value: true);
		}
		gameObject = Object.Instantiate(m_JieItemUnit, JieMaskList);
		gameObject.name = "-1";
		gameObject.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1150072);
		gameObject.SetActive(value: true);
		UIEventListener.Get(gameObject).onClick = OnJieBtnClick;
		JieMaskList.GetComponent<UIGrid>().Reposition();
		UIEventListener.Get(attrList.m_lstUIButton[7].gameObject).onClick = OnCloseJieBtnClick;
		UIEventListener.Get(attrList.m_lstUIButton[8].gameObject).onClick = OnGetPathBtnClick;
		attrList.m_lstUIButton[9].onClick.Add(new EventDelegate(OnNullBtnClick));
		attrList.m_lstUIButton[10].onClick.Add(new EventDelegate(OnDecomposeBtnClick));
		attrList.m_lstUIButton[11].onClick.Add(new EventDelegate(OnTrainBtnClick));
		attrList.m_lstUIButton[12].onClick.Add(new EventDelegate(OnCloseTrainPanelBtnClick));
		attrList.m_lstUIButton[13].onClick.Add(new EventDelegate(OnHistroyBtnClick));
		attrList.m_lstUIButton[14].onClick.Add(new EventDelegate(OnCloseHistroyPanelBtnClick));
		attrList.m_lstUIButton[15].onClick.Add(new EventDelegate(MainPanelMoreInfo));
		attrList.m_lstUIButton[16].onClick.Add(new EventDelegate(HistoryMoreInfo));
	}

	/// <summary>
	/// Picks a clip height, panel offset and background height for the season dropdown. Counts 1, 2
	/// and 3 give heights 100, 146 and 184; every other count, including 0, uses 236 and a y offset
	/// of 24.
	/// </summary>
	private void UpdateSeasonMaskListSize(int count)
	{
		switch (count)
		{
		case 1:
			m_seasonMaskPanel.baseClipRegion = new Vector4(0f, 0f, 140f, 100f);
			m_seasonMaskPanel.clipOffset = new Vector2(0f, 0f);
			m_seasonMaskPanel.transform.localPosition = new Vector3(0f, -43f, 0f);
			m_seasonBg.height = 100;
			m_seasonBg.ResizeCollider();
			m_seasonMaskScrollView.ResetPosition();
			break;
		case 2:
			m_seasonMaskPanel.baseClipRegion = new Vector4(0f, 0f, 140f, 146f);
			m_seasonMaskPanel.clipOffset = new Vector2(0f, 0f);
			m_seasonMaskPanel.transform.localPosition = new Vector3(0f, -19f, 0f);
			m_seasonBg.height = 146;
			m_seasonBg.ResizeCollider();
			m_seasonMaskScrollView.ResetPosition();
			break;
		case 3:
			m_seasonMaskPanel.baseClipRegion = new Vector4(0f, 0f, 140f, 184f);
			m_seasonMaskPanel.clipOffset = new Vector2(0f, 0f);
			m_seasonMaskPanel.transform.localPosition = new Vector3(0f, 2f, 0f);
			m_seasonBg.height = 184;
			m_seasonBg.ResizeCollider();
			m_seasonMaskScrollView.ResetPosition();
			break;
		default:
			m_seasonMaskPanel.baseClipRegion = new Vector4(0f, 0f, 140f, 236f);
			m_seasonMaskPanel.clipOffset = new Vector2(0f, 0f);
			m_seasonMaskPanel.transform.localPosition = new Vector3(0f, 24f, 0f);
			m_seasonBg.height = 236;
			m_seasonBg.ResizeCollider();
			m_seasonMaskScrollView.ResetPosition();
			break;
		}
	}

	/// <summary>
	/// OnDisable is called here to unregister every event handler before the scene is optionally
	/// destroyed.
	/// </summary>
	public override void OnDestroy()
	{
		OnDisable();
		if (m_isNeedDeleteScene)
		{
			GameManager.gameManager.ZhanJiaManager.DestroyScene();
		}
	}

	/// <summary>
	/// Resets the bag filters and rebuilds the bag list, then subscribes the refresh handlers;
	/// OnDisable removes the same eight registrations.
	/// </summary>
	public override void OnEnable()
	{
		InitBagPanel();
		CEventManager.Instance.RegisterEvent(EEventType.Event_AddorDeleteZhanJiaItem, OnAddOrRemove);
		CEventManager.Instance.RegisterEvent<bool, long>(EEventType.Event_EquipZhanJiaItem, OnEquipedOrUnEquiped);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShowZhanJiaTrainPanel, ShowTrainPanel);
		CEventManager.Instance.RegisterEvent<SMDShenWangEquip>(EEventType.Event_ShowZhanJiaBagPanel, ShowBagPanel);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShowZhanJiaHistroyPanel, ShowHistroyPanel);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ZhanJiaTrainUpdateMain, ZhanJiaTrainUpdate);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ZhanJiaDecomposeSuccess, OnDecomposeSuccess);
		CEventManager.Instance.RegisterEvent(EEventType.Event_CheckZhanJiaRedPoint, UpdateBtnRedPoint);
	}

	/// <summary>
	/// Also calls AutoEquip.RemoveLookZhanJia after the unregistrations.
	/// </summary>
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddorDeleteZhanJiaItem, OnAddOrRemove);
		CEventManager.Instance.UnRegisterEvent<bool, long>(EEventType.Event_EquipZhanJiaItem, OnEquipedOrUnEquiped);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShowZhanJiaTrainPanel, ShowTrainPanel);
		CEventManager.Instance.UnRegisterEvent<SMDShenWangEquip>(EEventType.Event_ShowZhanJiaBagPanel, ShowBagPanel);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShowZhanJiaHistroyPanel, ShowHistroyPanel);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ZhanJiaTrainUpdateMain, ZhanJiaTrainUpdate);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ZhanJiaDecomposeSuccess, OnDecomposeSuccess);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckZhanJiaRedPoint, UpdateBtnRedPoint);
		GameManager.gameManager.PlayerDataPool.AutoEquip.RemoveLookZhanJia();
	}

	public override void Update()
	{
		UpdateEndTime();
	}

	/// <summary>
	/// Shows the countdown only when the current season's row exists and neither StartTime nor
	/// EndTime is -1; otherwise the label is left unchanged.
	/// </summary>
	private void UpdateEndTime()
	{
		Tab_ShenWangZhanJiaBase dataById = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.GetDataById(ZhanJiaData.CurrSeasonId);
		if (dataById != null && dataById.StartTime != -1 && dataById.EndTime != -1)
		{
			int endTime = dataById.EndTime;
			// EndTime is read as an integer YYYYMMDD: /10000 gives the year, /100 % 100 the month
			// and % 100 the day. The deadline is 23:59:59 on that day.
			System.DateTime dateTime = new System.DateTime(endTime / 10000, endTime / 100 % 100, endTime % 100, 23, 59, 59);
			System.DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
			if (dateTime > curDateTime)
			{
				System.TimeSpan timeSpan = dateTime - curDateTime;
				// A span of 2 days 3 h 10 min renders "2 day 3 hour 10 min" with the Utils unit
				// strings. Under a day it shows hours, minutes and seconds; under an hour, minutes
				// and seconds; otherwise seconds only.
				if (m_lastSecond != timeSpan.Seconds)
				{
					StringBuilder sb = MyStrBuilder.Get();
					if (timeSpan.Days != 0)
					{
						sb.Append(timeSpan.Days);
						sb.Append(Utils.Day);
						sb.Append(timeSpan.Hours);
						sb.Append(Utils.Hour);
						sb.Append(timeSpan.Minutes);
						sb.Append(Utils.Minute);
					}
					else if (timeSpan.Hours != 0)
					{
						sb.Append(timeSpan.Hours);
						sb.Append(Utils.Hour);
						sb.Append(timeSpan.Minutes);
						sb.Append(Utils.Minute);
						sb.Append(timeSpan.Seconds);
						sb.Append(Utils.Second);
					}
					else if (timeSpan.Minutes != 0)
					{
						sb.Append(timeSpan.Minutes);
						sb.Append(Utils.Minute);
						sb.Append(timeSpan.Seconds);
						sb.Append(Utils.Second);
					}
					else
					{
						sb.Append(timeSpan.Seconds);
						sb.Append(Utils.Second);
					}
					string arg = sb.ToString();
					MyStrBuilder.Recycle(sb);
					m_lastSecond = timeSpan.Seconds;
					m_DescLabel.text = StrDictionary.GetClientDictionaryString(1160021, arg);
				}
			}
			else
			{
				// Once the deadline passes, the fixed ended text is rewritten on every call.
				m_DescLabel.text = StrDictionary.GetClientDictionaryString(30007025);
			}
		}
	}

	/// <summary>
	/// The bag slots are refreshed only when the bag panel is visible. The main slots and attribute
	/// totals are always refreshed.
	/// </summary>
	private void ZhanJiaTrainUpdate()
	{
		if (BagPanel.activeSelf)
		{
			ResetBagEquipPanel();
		}
		InitEquipList();
		UpdateAttrRoot();
	}

	/// <summary>
	/// Totals the attributes of every equipped item in the current season. list and list2 hold
	/// general attribute ids and their summed values. list3 and list4 hold ids 319 and 320 taken
	/// from the equip and make-level tables, which go unscaled into the two zhanjiaAttrList rows.
	/// </summary>
	private void UpdateAttrRoot()
	{
		List<int> list = new List<int>();
		List<long> list2 = new List<long>();
		List<int> list3 = new List<int>();
		List<long> list4 = new List<long>();
		// Season data fetched with argument 2; its EquipList is what gets totalled. With no
		// entries, the no-attribute hint is shown instead.
		SMDSeasonData sMDSeasonDataBySeasonId = ZhanJiaData.GetSMDSeasonDataBySeasonId(ZhanJiaData.CurrSeasonId, 2);
		if (sMDSeasonDataBySeasonId == null || sMDSeasonDataBySeasonId.EquipList.Count <= 0)
		{
			m_attrRoot.SetActive(value: false);
			m_noAttr.SetActive(value: true);
			return;
		}
		m_noAttr.SetActive(value: false);
		Tab_ShenWangZhanJiaBase dataById = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.GetDataById(ZhanJiaData.CurrSeasonId);
		// If the season row is missing, the method returns after hiding m_noAttr and leaves
		// m_attrRoot as it was.
		if (dataById == null)
		{
			return;
		}
		// AttrRatio is in ten-thousandths. AttrRatio 5000 gives 0.5, so an equip value of 125 adds
		// (int)62.5 = 62.
		float num = (float)dataById.AttrRatio / 10000f;
		for (int i = 0; i < sMDSeasonDataBySeasonId.EquipList.Count; i++)
		{
			SMDShenWangEquip sMDShenWangEquip = sMDSeasonDataBySeasonId.EquipList[i];
			if (sMDShenWangEquip == null)
			{
				continue;
			}
			Tab_ShenWangZhanJiaEquip dataById2 = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(sMDShenWangEquip.TabId);
			if (dataById2 != null)
			{
				for (int j = 0; j < dataById2.AttrIdList.Count; j++)
				{
					// Each attribute list ends at its first negative id, and later entries are
					// ignored.
					if (dataById2.AttrIdList[j] < 0)
					{
						break;
					}
					int num2 = (int)((float)dataById2.AttrValueList[j] * num);
					// Ids 319 and 320 bypass the ratio and go into list3/list4. Every other id is
					// scaled and merged into list/list2, and an id seen before has its value added
					// to the same entry.
					if (dataById2.AttrIdList[j] == 319 || dataById2.AttrIdList[j] == 320)
					{
						num2 = dataById2.AttrValueList[j];
						if (list3.Contains(dataById2.AttrIdList[j]))
						{
							for (int k = 0; k < list3.Count; k++)
							{
								if (list3[k] == dataById2.AttrIdList[j])
								{
									list4[k] += num2;
									break;
								}
							}
							continue;
						}
						list3.Add(dataById2.AttrIdList[j]);
						list4.Add(num2);
					}
					else if (list.Contains(dataById2.AttrIdList[j]))
					{
						for (int k = 0; k < list.Count; k++)
						{
							if (list[k] == dataById2.AttrIdList[j])
							{
								list2[k] += num2;
								break;
							}
						}
					}
					else
					{
						list.Add(dataById2.AttrIdList[j]);
						list2.Add(num2);
					}
				}
			}
			// Legend row key is SeasonId * 100000 + TabId, so season 3 with TabId 1234 looks up
			// 301234. Its values are added unscaled, and every id, including 319 or 320, goes to
			// list.
			Tab_ShenWangZhanJiaLegendAttr dataById3 = DataInstance<Tab_ShenWangZhanJiaLegendAttr>.Instance.GetDataById(sMDSeasonDataBySeasonId.SeasonId * 100000 + sMDShenWangEquip.TabId);
			if (dataById3 != null)
			{
				for (int k = 0; k < dataById3.AttrIdList.Count; k++)
				{
					if (dataById3.AttrIdList[k] < 0)
					{
						break;
					}
					if (list.Contains(dataById3.AttrIdList[k]))
					{
						for (int j = 0; j < list.Count; j++)
						{
							if (list[j] == dataById3.AttrIdList[k])
							{
								list2[j] += dataById3.AttrValueList[k];
								break;
							}
						}
						continue;
					}
					list.Add(dataById3.AttrIdList[k]);
					list2.Add(dataById3.AttrValueList[k]);
				}
			}
			// Make-level key is Component * 1000 + that component's make level; component 4 at
			// level 7 gives 4007. It uses the same ratio and the same 319/320 split as the equip
			// table.
			int id = sMDShenWangEquip.Component * 1000 + ZhanJiaData.GetLevelByComponent(sMDSeasonDataBySeasonId.MakeLevelData, sMDShenWangEquip.Component);
			Tab_ShenWangZhanJiaMakeLevelUp dataById4 = DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(id);
			if (dataById4 != null)
			{
				for (int j = 0; j < dataById4.AttrIdList.Count; j++)
				{
					if (dataById4.AttrIdList[j] < 0)
					{
						break;
					}
					int num2 = (int)((float)dataById4.AttrValueList[j] * num);
					if (dataById4.AttrIdList[j] == 319 || dataById4.AttrIdList[j] == 320)
					{
						num2 = dataById4.AttrValueList[j];
						if (list3.Contains(dataById4.AttrIdList[j]))
						{
							for (int k = 0; k < list3.Count; k++)
							{
								if (list3[k] == dataById4.AttrIdList[j])
								{
									list4[k] += num2;
									break;
								}
							}
							continue;
						}
						list3.Add(dataById4.AttrIdList[j]);
						list4.Add(num2);
					}
					else if (list.Contains(dataById4.AttrIdList[j]))
					{
						for (int k = 0; k < list.Count; k++)
						{
							if (list[k] == dataById4.AttrIdList[j])
							{
								list2[k] += num2;
								break;
							}
						}
					}
					else
					{
						list.Add(dataById4.AttrIdList[j]);
						list2.Add(num2);
					}
				}
			}
			// Practice key adds SeasonId * 100000 to the same form: season 3, component 4, level 7
			// gives 304007. Both its normal and legend attributes are added unscaled into list.
			int id2 = sMDSeasonDataBySeasonId.SeasonId * 100000 + sMDShenWangEquip.Component * 1000 + ZhanJiaData.GetLevelByComponent(sMDSeasonDataBySeasonId.PracticeLevelData, sMDShenWangEquip.Component);
			Tab_ShenWangZhanJiaPracticeLevelUp dataById5 = DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(id2);
			if (dataById5 == null)
			{
				continue;
			}
			for (int j = 0; j < dataById5.AttrIdList.Count; j++)
			{
				if (dataById5.AttrIdList[j] < 0)
				{
					break;
				}
				if (list.Contains(dataById5.AttrIdList[j]))
				{
					for (int k = 0; k < list.Count; k++)
					{
						if (list[k] == dataById5.AttrIdList[j])
						{
							list2[k] += dataById5.AttrValueList[j];
							break;
						}
					}
				}
				else
				{
					list.Add(dataById5.AttrIdList[j]);
					list2.Add(dataById5.AttrValueList[j]);
				}
			}
			for (int j = 0; j < dataById5.LegendAttrIdList.Count; j++)
			{
				if (dataById5.LegendAttrIdList[j] < 0)
				{
					break;
				}
				if (list.Contains(dataById5.LegendAttrIdList[j]))
				{
					for (int k = 0; k < list.Count; k++)
					{
						if (list[k] == dataById5.LegendAttrIdList[j])
						{
							list2[k] += dataById5.LegendAttrValueList[j];
							break;
						}
					}
				}
				else
				{
					list.Add(dataById5.LegendAttrIdList[j]);
					list2.Add(dataById5.LegendAttrValueList[j]);
				}
			}
		}
		// Attributes fill rows in first-seen order. Rows beyond the totals are hidden, and totals
		// beyond the six rows are not shown.
		for (int l = 0; l < attrList.Count; l++)
		{
			if (l < list.Count)
			{
				attrList[l].gameObject.SetActive(value: true);
				attrList[l].Find("Attr").GetComponent<UILabel>().text = UIManager.GetAttrNameById(list[l]);
				UITool.AdjustLabelXSpace(attrList[l].Find("Attr").GetComponent<UILabel>(), "：");
				attrList[l].Find("Cur").GetComponent<UILabel>().text = UIManager.GetAttrValueTxt(list2[l], (EPropertyType)list[l]);
			}
			else
			{
				attrList[l].gameObject.SetActive(value: false);
			}
		}
		for (int m = 0; m < zhanjiaAttrList.Count; m++)
		{
			if (m < list3.Count)
			{
				zhanjiaAttrList[m].gameObject.SetActive(value: true);
				zhanjiaAttrList[m].Find("Attr").GetComponent<UILabel>().text = UIManager.GetAttrNameById(list3[m]);
				UITool.AdjustLabelXSpace(zhanjiaAttrList[m].Find("Attr").GetComponent<UILabel>(), "：");
				zhanjiaAttrList[m].Find("Cur").GetComponent<UILabel>().text = UIManager.GetAttrValueTxt(list4[m], (EPropertyType)list3[m]);
			}
			else
			{
				zhanjiaAttrList[m].gameObject.SetActive(value: false);
			}
		}
		m_zhanJiaAttrLabel.text = StrDictionary.GetClientDictionaryString(1150011, dataById.Info);
		m_attrRoot.SetActive(value: true);
	}

	/// <summary>
	/// Fills each main-panel slot with the item equipped for its component in the current season. A
	/// click on any slot runs OnNullBtnClick, which opens the bag.
	/// </summary>
	private void InitEquipList()
	{
		for (int i = 0; i < EquipedList.Length; i++)
		{
			SMDShenWangEquip equipedZhanJiaByComponent = ZhanJiaData.GetEquipedZhanJiaByComponent(ZhanJiaData.CurrSeasonId, i + 2);
			EquipedList[i].SetItem(equipedZhanJiaByComponent, i + 2, OnNullBtnClick, ZhanJiaData.CurrSeasonId);
			EquipedList[i].IsShowBtn(bIsShow: true);
			EquipedList[i].IsEquiped(bIsEquiped: true);
			ResetUnit(EquipedList[i], equipedZhanJiaByComponent, i + 2);
		}
		SMDShenWangEquip equipedZhanJiaByComponent2 = ZhanJiaData.GetEquipedZhanJiaByComponent(ZhanJiaData.CurrSeasonId, 1);
		m_Core.SetItem(equipedZhanJiaByComponent2, 1, OnNullBtnClick, ZhanJiaData.CurrSeasonId);
		m_Core.IsShowBtn(bIsShow: true);
		m_Core.IsEquiped(bIsEquiped: true);
		ResetUnit(m_Core, equipedZhanJiaByComponent2, 1);
	}

	/// <summary>
	/// The effect group name is "Quality1_{layer}_{component}". Removing that group first keeps
	/// repeated refreshes from stacking effects, and layer 1 (main panel) and layer 2 (bag panel)
	/// keep the two panels from removing each other's effects.
	/// </summary>
	private void ResetUnit(ZhanJiaItemCtrl ctrl, SMDShenWangEquip nItem, int component, int layer = 1)
	{
		StringBuilder sb = MyStrBuilder.Get();
		sb.Append("Quality1_");
		sb.Append(layer);
		sb.Append("_");
		sb.Append(component);
		string groupName = sb.ToString();
		MyStrBuilder.Recycle(sb);
		string effectGroup = groupName;
		EffectManager.Instance.RemoveByGroupName(effectGroup);
		// An empty slot clears the quality icon. If the item's table row is missing, the icon is
		// left as it was, but the old effect has already been removed.
		if (nItem == null)
		{
			Transform transform = ctrl.transform;
			Transform parent = transform.Find("QualityIcon");
			parent.GetComponent<UISprite>().spriteName = "";
			return;
		}
		Tab_ShenWangZhanJiaEquip dataById = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(nItem.TabId);
		if (dataById != null)
		{
			Transform transform2 = ctrl.transform;
			Transform parent2 = transform2.Find("QualityIcon");
			parent2.GetComponent<UISprite>().spriteName = "quality_" + dataById.Quality;
			parent2 = transform2.Find("EffectRoot");
			string effectName = GetQualityString(dataById.Quality, layer);
			EffectManager.Instance.CreateEffect(effectName, parent2.gameObject, 0, effectGroup, -1);
		}
	}

	/// <summary>
	/// Maps quality 2 to 5 to an effect path, with the "_tip" variant for layer 2. Any other
	/// quality or layer falls through to an empty string.
	/// </summary>
	private string GetQualityString(int quality, int layer)
	{
		string result = "";
		if (layer == 1)
		{
			switch (quality)
			{
			case 2:
				return "WSUIeffect/WS_UI_SWzhanjia_02_lan";
			case 3:
				return "WSUIeffect/WS_UI_SWzhanjia_02_zi";
			case 4:
				return "WSUIeffect/WS_UI_SWzhanjia_02_cheng";
			case 5:
				return "WSUIeffect/WS_UI_SWzhanjia_02_hong";
			}
		}
		else if (layer == 2)
		{
			switch (quality)
			{
			case 2:
				return "WSUIeffect/WS_UI_SWzhanjia_02_lan_tip";
			case 3:
				return "WSUIeffect/WS_UI_SWzhanjia_02_zi_tip";
			case 4:
				return "WSUIeffect/WS_UI_SWzhanjia_02_cheng_tip";
			case 5:
				return "WSUIeffect/WS_UI_SWzhanjia_02_hong_tip";
			}
		}
		return result;
	}

	private void OnNullBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22001);
		ShowBagPanel();
	}

	/// <summary>
	/// Passing an item only records it and opens comparison tips; the slot and list refresh runs
	/// only when vItem is null.
	/// </summary>
	private void ShowBagPanel(SMDShenWangEquip vItem = null)
	{
		if (m_isShowingEquipBag)
		{
			return;
		}
		m_isShowingEquipBag = true;
		UIAnimationUtil.AddPopUIAnimation(UIManager.eUIAnim.PopScale, BagPanel);
		if (vItem != null)
		{
			AutoSelectItem(vItem);
			return;
		}
		ResetBagEquipPanel();
		UpdateItemList();
	}

	/// <summary>
	/// Stores the item as the tip item. Comparison tips open only when an item of the same
	/// component is already equipped.
	/// </summary>
	private void AutoSelectItem(SMDShenWangEquip vItem)
	{
		if (vItem != null)
		{
			SMDShenWangEquip equipedZhanJiaByComponent = ZhanJiaData.GetEquipedZhanJiaByComponent(ZhanJiaData.CurrSeasonId, vItem.Component);
			GameManager.gameManager.PlayerDataPool.TipZhanJiaEquipItem = vItem;
			if (equipedZhanJiaByComponent != null)
			{
				Singleton<TipsManager>.Instance.ShowZhanJiaCompareTips(equipedZhanJiaByComponent, vItem);
			}
		}
	}

	/// <summary>
	/// Clears all three masks and resets each label to the text of its "-1" row, so it must run
	/// after InitBind has created those rows. It then rebuilds the list from scratch and collapses
	/// the dropdowns.
	/// </summary>
	private void InitBagPanel()
	{
		QualityMask = -1;
		JieMask = -1;
		SeasonMask = -1;
		UIManager.SetLabel(BagSeasonLabel, SeasonMaskList.Find("-1").Find("Label").GetComponent<UILabel>().text);
		UIManager.SetLabel(BagQualityLabel, QualityMaskList.Find("-1").Find("Label").GetComponent<UILabel>().text);
		UIManager.SetLabel(BagJieLabel, JieMaskList.Find("-1").Find("Label").GetComponent<UILabel>().text);
		ResetBagEquipPanel();
		InitLoopItemList();
		SelectSeasonPanel.SetActive(value: false);
		m_seasonArrow.SetActive(value: true);
		m_seasonArrowOpened.SetActive(value: false);
		SelectQualityPanel.SetActive(value: false);
		m_qualityArrow.SetActive(value: true);
		m_qualityArrowOpened.SetActive(value: false);
		SelectJiePanel.SetActive(value: false);
		m_jieArrow.SetActive(value: true);
		m_jieArrowOpened.SetActive(value: false);
	}

	/// <summary>
	/// Rebuilds BagList and creates the pooled rows. Its filter must stay identical to
	/// UpdateItemList's. Items of component 100 are kept only while Num &gt; 0; for example,
	/// SeasonMask -1 with QualityMask 4 keeps quality 4 items from every season.
	/// </summary>
	private void InitLoopItemList()
	{
		BagList.Clear();
		for (int i = 0; i < ZhanJiaData.ZhanJiaBagList.Count; i++)
		{
			List<SMDShenWangEquip> sMDShenWangEquip = ZhanJiaData.GetSMDShenWangEquip(ZhanJiaData.ZhanJiaBagList[i].SeasonId, 1);
			for (int j = 0; j < sMDShenWangEquip.Count; j++)
			{
				Tab_ShenWangZhanJiaEquip dataById = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(sMDShenWangEquip[j].TabId);
				if (dataById != null && (sMDShenWangEquip[j].Component != 100 || sMDShenWangEquip[j].Num > 0) && (SeasonMask <= 0 || SeasonMask == ZhanJiaData.ZhanJiaBagList[i].SeasonId) && (QualityMask <= 0 || QualityMask == dataById.Quality) && (JieMask <= 0 || JieMask == dataById.Stage))
				{
					BagList.Add(sMDShenWangEquip[j]);
				}
			}
		}
		BagList.Sort(ZhanJiaData.SortBagItem);
		WrapSVContent = CheckAndAddComp<ItemWrapScrollViewContent>(WrapSVContentObj);
		// OnGotoBack is passed for both wrap callbacks, so rows scrolled in either direction are
		// rebound the same way.
		WrapSVContent.Init(nItemSize, nTotleCount, nActualCount, OnGotoBack, OnGotoBack);
		CreateItemObj(nActualCount);
	}

	/// <summary>
	/// Same filter and sort as InitLoopItemList, but it reuses the existing pooled rows and only
	/// resets the wrap content's position.
	/// </summary>
	private void UpdateItemList()
	{
		BagList.Clear();
		for (int i = 0; i < ZhanJiaData.ZhanJiaBagList.Count; i++)
		{
			List<SMDShenWangEquip> sMDShenWangEquip = ZhanJiaData.GetSMDShenWangEquip(ZhanJiaData.ZhanJiaBagList[i].SeasonId, 1);
			for (int j = 0; j < sMDShenWangEquip.Count; j++)
			{
				Tab_ShenWangZhanJiaEquip dataById = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(sMDShenWangEquip[j].TabId);
				if (dataById != null && (sMDShenWangEquip[j].Component != 100 || sMDShenWangEquip[j].Num > 0) && (SeasonMask <= 0 || SeasonMask == ZhanJiaData.ZhanJiaBagList[i].SeasonId) && (QualityMask <= 0 || QualityMask == dataById.Quality) && (JieMask <= 0 || JieMask == dataById.Stage))
				{
					BagList.Add(sMDShenWangEquip[j]);
				}
			}
		}
		BagList.Sort(ZhanJiaData.SortBagItem);
		Reposition();
	}

	/// <summary>
	/// BagItemList and WrapSVContent sit on the same object, both taken from index 26, so the
	/// childCount check and GetChild(i) count the same children and existing rows are reused.
	/// </summary>
	private void CreateItemObj(int nCount)
	{
		for (int i = 0; i < nCount; i++)
		{
			SMDShenWangEquip sMDShenWangEquip = null;
			if (i < BagList.Count)
			{
				sMDShenWangEquip = BagList[i];
			}
			GameObject gameObject = null;
			if (i < BagItemList.transform.childCount)
			{
				gameObject = WrapSVContent.transform.GetChild(i).gameObject;
			}
			else
			{
				gameObject = Object.Instantiate(BagItemUnit);
				gameObject.name = i.ToString();
				gameObject.transform.parent = WrapSVContent.transform;
				gameObject.transform.localPosition = Vector3.zero;
				gameObject.transform.localRotation = Quaternion.identity;
				gameObject.transform.localScale = Vector3.one;
				gameObject.SetActive(value: true);
			}
			ZhanJiaItemCtrl zhanJiaItemCtrl = CheckAndAddComp<ZhanJiaItemCtrl>(gameObject);
			zhanJiaItemCtrl.SetItem(sMDShenWangEquip);
			if (sMDShenWangEquip != null)
			{
				SMDSeasonData sMDSeasonDataByGuid = ZhanJiaData.GetSMDSeasonDataByGuid(1, sMDShenWangEquip.Guid);
				// Items whose season is not the current one have the combat display hidden.
				if (sMDSeasonDataByGuid.SeasonId != ZhanJiaData.CurrSeasonId)
				{
					zhanJiaItemCtrl.IsShowCombat(bIsShow: false);
					zhanJiaItemCtrl.UpdateCombat();
				}
				zhanJiaItemCtrl.IsShowBtn(bIsShow: true);
				zhanJiaItemCtrl.IsEquiped(bIsEquiped: false);
				zhanJiaItemCtrl.SetEquipDoubleClick();
			}
			else
			{
				zhanJiaItemCtrl.SetBtnOnClickNone();
			}
		}
		WrapSVContent.CalChild(WrapSVContent.transform);
	}

	/// <summary>
	/// Binds a pooled row to BagList[nRealIndex]. It repeats the setup in CreateItemObj, and
	/// indices past BagList's end show an empty row.
	/// </summary>
	private void OnGotoBack(int nRealIndex, GameObject go)
	{
		if (nRealIndex >= 0 && nRealIndex < nTotleCount)
		{
			if (!go.activeSelf)
			{
				go.SetActive(value: true);
			}
			ZhanJiaItemCtrl zhanJiaItemCtrl = CheckAndAddComp<ZhanJiaItemCtrl>(go);
			if (nRealIndex < BagList.Count)
			{
				SMDShenWangEquip sMDShenWangEquip = BagList[nRealIndex];
				zhanJiaItemCtrl.SetItem(sMDShenWangEquip);
				if (sMDShenWangEquip != null)
				{
					SMDSeasonData sMDSeasonDataByGuid = ZhanJiaData.GetSMDSeasonDataByGuid(1, sMDShenWangEquip.Guid);
					if (sMDSeasonDataByGuid.SeasonId != ZhanJiaData.CurrSeasonId)
					{
						zhanJiaItemCtrl.IsShowCombat(bIsShow: false);
						zhanJiaItemCtrl.UpdateCombat();
					}
					zhanJiaItemCtrl.IsShowBtn(bIsShow: true);
					zhanJiaItemCtrl.IsEquiped(bIsEquiped: false);
					zhanJiaItemCtrl.SetEquipDoubleClick();
				}
			}
			else
			{
				zhanJiaItemCtrl.SetItem(null);
				zhanJiaItemCtrl.SetBtnOnClickNone();
			}
		}
	}

	private void Reposition()
	{
		WrapSVContent.ResetPosition();
	}

	/// <summary>
	/// Mirrors InitEquipList for the bag panel, but passes the component before the item. It sets
	/// an unequip double click and uses layer 2 effect groups.
	/// </summary>
	private void ResetBagEquipPanel()
	{
		for (int i = 0; i < BagEquipList.Length; i++)
		{
			SMDShenWangEquip equipedZhanJiaByComponent = ZhanJiaData.GetEquipedZhanJiaByComponent(ZhanJiaData.CurrSeasonId, i + 2);
			BagEquipList[i].SetItem(i + 2, equipedZhanJiaByComponent);
			BagEquipList[i].IsShowBtn(bIsShow: true);
			BagEquipList[i].IsEquiped(bIsEquiped: true);
			BagEquipList[i].SetUnEquipDoubleClick();
			ResetUnit(BagEquipList[i], equipedZhanJiaByComponent, i + 2, 2);
		}
		SMDShenWangEquip equipedZhanJiaByComponent2 = ZhanJiaData.GetEquipedZhanJiaByComponent(ZhanJiaData.CurrSeasonId, 1);
		m_BagCore.SetItem(1, equipedZhanJiaByComponent2);
		m_BagCore.IsShowBtn(bIsShow: true);
		m_BagCore.IsEquiped(bIsEquiped: true);
		m_BagCore.SetUnEquipDoubleClick();
		ResetUnit(m_BagCore, equipedZhanJiaByComponent2, 1, 2);
	}

	private void OnAddOrRemove()
	{
		if (BagPanel.activeSelf)
		{
			ResetBagEquipPanel();
			UpdateItemList();
		}
		InitEquipList();
		UpdateAttrRoot();
		UpdateBtnRedPoint();
	}

	/// <summary>
	/// On equip of a guid found among the current season's kind-2 items, a flash effect plays on
	/// the bag slot. Components 2 to 7 map to BagEquipList[component - 2] and component 1 to
	/// m_BagCore; other components get no effect.
	/// </summary>
	private void OnEquipedOrUnEquiped(bool isUnEquip, long guid = -1L)
	{
		if (BagPanel.activeSelf)
		{
			if (!isUnEquip && guid > 0 && ZhanJiaData.GetZhanJiaByGuid(ZhanJiaData.CurrSeasonId, 2, guid) != null)
			{
				SMDShenWangEquip zhanJiaByGuid = ZhanJiaData.GetZhanJiaByGuid(ZhanJiaData.CurrSeasonId, 2, guid);
				if (zhanJiaByGuid.Component >= 2 && zhanJiaByGuid.Component <= 7)
				{
					EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_SWzhanjia_01", BagEquipList[zhanJiaByGuid.Component - 2].gameObject, 0, "WS_UI_SWzhanjia_01", 1000);
				}
				else if (zhanJiaByGuid.Component == 1)
				{
					EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_SWzhanjia_01", m_BagCore.gameObject.gameObject, 0, "WS_UI_SWzhanjia_01", 1000);
				}
			}
			ResetBagEquipPanel();
			UpdateItemList();
		}
		InitEquipList();
		UpdateAttrRoot();
		UpdateBtnRedPoint();
	}

	/// <summary>
	/// The effect's group name equals its name, and it is created under BagEffectRoot.
	/// </summary>
	private void OnDecomposeSuccess()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(23050);
		EffectManager.Instance.CreateEffect("WSUIeffect/" + DECOMPOSE_EFFECT_NAME, BagEffectRoot, 0, DECOMPOSE_EFFECT_NAME, 1000);
	}

	/// <summary>
	/// Also registered for Event_CheckZhanJiaRedPoint, so other code can request a red point
	/// refresh.
	/// </summary>
	private void UpdateBtnRedPoint()
	{
		bool active = ZhanJiaData.IsShowDecomposeRedPoint();
		bool active2 = ZhanJiaData.IsShowBagRedPoint();
		bool active3 = ZhanJiaData.IsShowTrainRedPoint();
		bool active4 = ZhanJiaData.IsShowAllHistoryTabRedPoint();
		m_decomposeBtnRedPoint.SetActive(active);
		m_bagBtnRedPoint.SetActive(active2);
		m_trainBtnRedPoint.SetActive(active3);
		m_historyBtnRedPoint.SetActive(active4);
	}

	private void MainPanelMoreInfo()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
		string inString = StrDictionary.GetClientDictionaryString(1150052);
		// Turns literal two-character "\n" sequences in the dictionary text into real line breaks.
		string sDes = StrDictionary.GetClientDictionaryString(1150053).Replace("\\n", "\n");
		HelpTipsUI.OpenWaitBox(sDes, inString, NGUIText.Alignment.Left);
	}

	private void HistoryMoreInfo()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
		string inString = StrDictionary.GetClientDictionaryString(1150048);
		string sDes = StrDictionary.GetClientDictionaryString(1150049).Replace("\\n", "\n");
		HelpTipsUI.OpenWaitBox(sDes, inString, NGUIText.Alignment.Left);
	}

	private void CloseBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
		UIManager.CloseUI(UIInfo.ShenWangZhanJia);
	}

	/// <summary>
	/// The flag is cleared at once, not only in the close callback, so the bag can be reopened
	/// while the close animation is still running.
	/// </summary>
	public void OnCloseBagPanelBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
		UIAnimationUtil.CommonCloseUI(BagPanel, OnCloseBagPanel);
		m_isShowingEquipBag = false;
	}

	private void OnCloseBagPanel()
	{
		m_isShowingEquipBag = false;
		BagPanel.SetActive(value: false);
	}

	public void OnShowSeasonBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		SelectSeasonPanel.SetActive(value: true);
		m_seasonArrow.SetActive(value: false);
		m_seasonArrowOpened.SetActive(value: true);
		SeasonScrollView.ResetPosition();
	}

	/// <summary>
	/// The row's name is parsed as the mask. A name that fails to parse gives 0, which counts as
	/// "no filter", just like "-1". The list refreshes before the label and dropdown are updated.
	/// </summary>
	public void OnSeasonBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		int.TryParse(go.name, out var result);
		SeasonMask = result;
		UpdateItemList();
		Transform transform = go.transform.Find("Label");
		if (transform != null)
		{
			UIManager.SetLabel(BagSeasonLabel, transform.GetComponent<UILabel>().text);
		}
		SelectSeasonPanel.SetActive(value: false);
		m_seasonArrow.SetActive(value: true);
		m_seasonArrowOpened.SetActive(value: false);
	}

	public void OnCloseSeasonBtnClick(GameObject go)
	{
		SelectSeasonPanel.SetActive(value: false);
		m_seasonArrow.SetActive(value: true);
		m_seasonArrowOpened.SetActive(value: false);
	}

	public void OnShowQualityBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		SelectQualityPanel.SetActive(value: true);
		m_qualityArrow.SetActive(value: false);
		m_qualityArrowOpened.SetActive(value: true);
		QualityScrollView.ResetPosition();
	}

	/// <summary>
	/// Same flow as OnSeasonBtnClick, applied to QualityMask, the quality label and the quality
	/// dropdown.
	/// </summary>
	public void OnQualityBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		int.TryParse(go.name, out var result);
		QualityMask = result;
		UpdateItemList();
		Transform transform = go.transform.Find("Label");
		if (transform != null)
		{
			UIManager.SetLabel(BagQualityLabel, transform.GetComponent<UILabel>().text);
		}
		SelectQualityPanel.SetActive(value: false);
		m_qualityArrow.SetActive(value: true);
		m_qualityArrowOpened.SetActive(value: false);
	}

	public void OnCloseQualityBtnClick(GameObject go)
	{
		SelectQualityPanel.SetActive(value: false);
		m_qualityArrow.SetActive(value: true);
		m_qualityArrowOpened.SetActive(value: false);
	}

	public void OnShowJieBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		SelectJiePanel.SetActive(value: true);
		m_jieArrow.SetActive(value: false);
		m_jieArrowOpened.SetActive(value: true);
		JieScrollView.ResetPosition();
	}

	/// <summary>
	/// Same flow as OnSeasonBtnClick, applied to JieMask, compared with the table Stage.
	/// </summary>
	public void OnJieBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		int.TryParse(go.name, out var result);
		JieMask = result;
		UpdateItemList();
		Transform transform = go.transform.Find("Label");
		if (transform != null)
		{
			UIManager.SetLabel(BagJieLabel, transform.GetComponent<UILabel>().text);
		}
		SelectJiePanel.SetActive(value: false);
		m_jieArrow.SetActive(value: true);
		m_jieArrowOpened.SetActive(value: false);
	}

	public void OnCloseJieBtnClick(GameObject go)
	{
		SelectJiePanel.SetActive(value: false);
		m_jieArrow.SetActive(value: true);
		m_jieArrowOpened.SetActive(value: false);
	}

	/// <summary>
	/// Clearing m_isNeedDeleteScene keeps the model scene alive through this UI's OnDestroy while
	/// the obtain UI is shown.
	/// </summary>
	public void OnGetPathBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22001);
		m_isNeedDeleteScene = false;
		UIManager.ShowUI(UIInfo.ShenWangZhanJiaObtain);
	}

	public void OnDecomposeBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22001);
		UIManager.ShowUI(UIInfo.ShenWangZhanJiaDecompose);
	}

	/// <summary>
	/// Opens training only when the current season has at least one kind-2 item; otherwise a
	/// message tip is shown.
	/// </summary>
	public void OnTrainBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22001);
		List<SMDShenWangEquip> sMDShenWangEquip = ZhanJiaData.GetSMDShenWangEquip(ZhanJiaData.CurrSeasonId, 2);
		if (sMDShenWangEquip == null || sMDShenWangEquip.Count == 0)
		{
			MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(60000046));
		}
		else
		{
			ShowTrainPanel();
		}
	}

	/// <summary>
	/// Closes the bag before opening training. ProcessInit runs before Init(index), and index
	/// defaults to -1 when the request comes from the button.
	/// </summary>
	private void ShowTrainPanel(int index = -1)
	{
		if (!m_isShowingEquipTrain)
		{
			UIAnimationUtil.CommonCloseUI(BagPanel, OnCloseBagPanel);
			m_isShowingEquipBag = false;
			m_isShowingEquipTrain = true;
			CheckAndAddComp<ZhanJiaTrainPanel>(m_zhanJiaTrainPanel).ProcessInit();
			CheckAndAddComp<ZhanJiaTrainPanel>(m_zhanJiaTrainPanel).Init(index);
			UIAnimationUtil.AddPopUIAnimation(UIManager.eUIAnim.PopScale, m_zhanJiaTrainPanel);
		}
	}

	public void OnCloseTrainPanelBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
		CheckAndAddComp<ZhanJiaTrainPanel>(m_zhanJiaTrainPanel).RemoveAllTimer();
		UIAnimationUtil.CommonCloseUI(m_zhanJiaTrainPanel, OnCloseTrainPanel);
		m_isShowingEquipTrain = false;
	}

	private void OnCloseTrainPanel()
	{
		m_zhanJiaTrainPanel.SetActive(value: false);
	}

	/// <summary>
	/// Opens history at CurrSeasonId - 1, which is passed to InitSeasonList as the index.
	/// </summary>
	public void OnHistroyBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22001);
		ShowHistroyPanel(ZhanJiaData.CurrSeasonId - 1);
	}

	/// <summary>
	/// HideBoss runs even when history is already open. The bag is closed without its animation,
	/// and the main panel is hidden while history shows.
	/// </summary>
	private void ShowHistroyPanel(int index)
	{
		GameManager.gameManager.ZhanJiaManager.HideBoss();
		if (!m_isShowingHistroyPanel)
		{
			if (BagPanel.activeSelf)
			{
				OnCloseBagPanel();
			}
			m_isShowingHistroyPanel = true;
			m_MainPanel.SetActive(value: false);
			CheckAndAddComp<ZhanJiaHistroyPanel>(m_HistroyPanel).ProcessInit();
			CheckAndAddComp<ZhanJiaHistroyPanel>(m_HistroyPanel).InitSeasonList(index);
			m_HistroyPanel.SetActive(value: true);
		}
	}

	/// <summary>
	/// The boss and main panel come back immediately, while the history panel is deactivated only
	/// when its close animation finishes.
	/// </summary>
	public void OnCloseHistroyPanelBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
		GameManager.gameManager.ZhanJiaManager.ShowBoss();
		UIAnimationUtil.CommonCloseUI(m_HistroyPanel, OnCloseHistroyPanel);
		m_MainPanel.SetActive(value: true);
		m_isShowingHistroyPanel = false;
	}

	private void OnCloseHistroyPanel()
	{
		m_HistroyPanel.SetActive(value: false);
	}
}
