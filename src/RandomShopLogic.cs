/*
 * Runs the random shop page: it builds shop and showcase rows from the player data pools, shows
 * the currency count and two countdowns, and sends paid refresh requests. Awake reads the refresh
 * interval and cost from client config, builds the rows, and registers two events. Update redraws
 * the countdown labels. Event_RefreshRandomShop rebuilds every row, while
 * Event_RefreshNumRandomShop only re-evaluates the rows already shown. Both events are removed in
 * OnDestroy.
 */
using Games.GlobeDefine;
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;


public class RandomShopLogic : ComponentBase {

	private UIGrid m_ShowItemGrid;
	private GameObject m_ShowObj;


	private UIScrollView m_ShopItemList;
	private UIGrid m_ShopItemGrid;
	private GameObject m_ShopItemObj;

	private UILabel m_Jifen;

	private UILabel m_RemainTime;

	private UILabel m_RefreshTime;

	private UILabel m_RefreshCostLabel;

	private UISprite m_CostIcon;

	/// <summary>
	/// The hours between free refreshes, read in InitRefreshTime, with 5 as the fallback.
	/// </summary>
	private int m_RandomShopRefreshTime = -1;

	/// <summary>
	/// The refresh price, compared with the player's yuan bao in OnClickRefreshBtn.
	/// </summary>
	private int m_RandomShopRefreshCost = -1;

	/// <summary>
	/// The last seconds value drawn for each countdown; -1 forces the first draw.
	/// </summary>
	private int nTime1 = -1;
	private int nTime2 = -1;

	private GameObject itemRoot01;
	private GameObject itemRoot02;
	
	private void InitInspector()
	{
		AttributeList sl = transform.GetComponent<AttributeList>();
		List<GameObject> gameObject = sl.m_lstGameObj;
		m_ShowItemGrid = gameObject[0].GetComponent<UIGrid>();
		m_ShowObj = gameObject[1];
		m_ShopItemList = gameObject[2].GetComponent<UIScrollView>();
		m_ShopItemGrid = gameObject[3].GetComponent<UIGrid>();
		m_ShopItemObj = gameObject[4];
		List<UILabel> lable = sl.m_lstLabel;
		m_Jifen = lable[0];
		m_RemainTime = lable[1];
		m_RefreshTime = lable[2];
		m_RefreshCostLabel = lable[3];

		List<UISprite> spirte = sl.m_lstSprite;
		m_CostIcon = spirte[0];

		// The null checks stop a repeated setup from adding extra empty nodes.
		if(itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
		if(itemRoot02 == null) itemRoot02 = UIManager.CreateEmptyNode(this.gameObject);

		List<UIButton> list = sl.m_lstUIButton;
		list[0].onClick.Add(new EventDelegate(OnClickRefreshBtn));
		list[1].onClick.Add(new EventDelegate(HelpBtnOnClick));
	}

	public void HandlerOnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshRandomShop,InitShopInfo);
		CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshNumRandomShop,UpdateShopInfo);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshRandomShop, InitShopInfo);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshNumRandomShop, UpdateShopInfo);
	}

	public override void Update()
	{
		CountDown();
	}

	/// <summary>
	/// The activity countdown shows the two largest units: days and hours, hours and minutes, or
	/// minutes only. For example, 1 day 3 hours 20 minutes shows as 1 day 3 hours.
	/// </summary>
	public void CountDown()
	{
		if (m_RemainTime == null)
			return;

		// 剩余活动时间
		DateTime endTime = GameManager.gameManager.ServerCfg.FesRandomShopEndTime;
		DateTime curTime = ServerTimeHelper.GetCurDateTime();
		if (curTime < endTime)
		{
			TimeSpan remainTime = endTime - curTime;

			// Update calls this every frame, so the label is rebuilt only when the seconds part
			// changes.
			if(nTime1 == remainTime.Seconds)
				return;

			nTime1 = remainTime.Seconds;
			
			var stringBuilder = MyStrBuilder.Get();
			if (remainTime.Days != 0)
			{
				stringBuilder.Append(remainTime.Days);
				stringBuilder.Append(Utils.Day);
				stringBuilder.Append(remainTime.Hours);
				stringBuilder.Append(Utils.Hour);
			}
			else if (remainTime.Hours != 0)
			{
				stringBuilder.Append(remainTime.Hours);
				stringBuilder.Append(Utils.Hour);
				stringBuilder.Append(remainTime.Minutes);
				stringBuilder.Append(Utils.Minute);
			}
			else
			{
				stringBuilder.Append(remainTime.Minutes);
				stringBuilder.Append(Utils.Minute);
			}
			string str = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			m_RemainTime.text = str;

		}
		else
		{
			m_RemainTime.text = StrDictionary.GetClientDictionaryString(1671001);
		}

		// 倒计时刷新时间
		if(m_RefreshTime == null)
			return;
		DateTime startTime = GameManager.gameManager.ServerCfg.FesRandomShopStartTime;
		// The next refresh time is the start time plus nNext times the interval in hours. For
		// example, a 10:00 start, a 5-hour interval and nNext 2 give 20:00, and from then on the
		// refreshable text shows.
		int nNext = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.NearRandomShopLastNextNum);
		if ( startTime.AddHours(nNext * m_RandomShopRefreshTime) <= curTime)
		{
			m_RefreshTime.text = StrDictionary.GetClientDictionaryString(2003186);  //可刷新
		}
		else
		{
			if (curTime < endTime)
			{
				// With nNext 0 the target is the start time itself, so this branch is reached only
				// before the activity starts, and the label is left unchanged.
				if(nNext == 0)
					return;

				startTime = startTime.AddHours(m_RandomShopRefreshTime * nNext);
				TimeSpan remainTime = startTime - curTime;

				if(nTime2 == remainTime.Seconds)
					return;

				nTime2 = remainTime.Seconds;

				if (remainTime.Days != 0)
				{
					m_RefreshTime.text = remainTime.Days + Utils.Day + remainTime.Hours + Utils.Hour;
				}
				else if (remainTime.Hours != 0)
				{
					m_RefreshTime.text = remainTime.Hours + Utils.Hour + remainTime.Minutes + Utils.Minute;
				}
				else
				{
					m_RefreshTime.text = remainTime.Minutes + Utils.Minute;
				}
			}
			else
			{
				m_RemainTime.text = StrDictionary.GetClientDictionaryString(1671001);
			}
		}
	}

	/// <summary>
	/// InitInspector must run first because the other setup steps write to its labels; the events
	/// are registered only after the first build.
	/// </summary>
	public override void Awake()
	{
		InitInspector();
		InitRefreshTime();
		InitRefreshCost();
		InitShopInfo();
		HandlerOnEnable();
		CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	private void InitRefreshTime()
	{
		Tab_ClientConfig config = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2703);
		if (config == null)
		{
			m_RandomShopRefreshTime = 5;
		}
		else
		{
			m_RandomShopRefreshTime = config.Param;
		}
	}

	/// <summary>
	/// The HighRandomShopRefresh flag chooses between two config entries, with 50 as the fallback.
	/// The price label is updated as well, and this runs again on each UpdateShopInfo.
	/// </summary>
	private void InitRefreshCost()
	{
		int clientID = -1;
		bool isCard = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.HighRandomShopRefresh);
		if(isCard){
			clientID = 2701;
		}else{
			clientID = 2702;
		}
		Tab_ClientConfig config = DataInstance<Tab_ClientConfig>.Instance.GetDataById(clientID);
		if (config == null)
		{
			m_RandomShopRefreshCost = 50;
		}
		else
		{
			m_RandomShopRefreshCost = config.Param;
		}
		m_RefreshCostLabel.text = m_RandomShopRefreshCost.ToString();
	}
	


    /// <summary>
    /// Re-checks the existing rows without rebuilding them. The currency label shows the count of
    /// data[0]'s payment item and updates only when there is more than one entry.
    /// </summary>
    public void UpdateShopInfo()
	{
		List<SMDRandomShopData> data = GameManager.gameManager.PlayerDataPool.RandomShopData;
		if (data.Count > 1)
		{
			int HasNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId((int)data[0].m_ConsumItemId);
			m_Jifen.text = HasNum.ToString();
		}
		InitRefreshCost();
		for (int i = 0; i < m_ShowItemGrid.GetChildList().Count; i++)
		{
			RandomShopShowItem script = CheckAndAddComp<RandomShopShowItem>(m_ShowItemGrid.GetChildList()[i].gameObject, true);
			script.RefreshItemNum();
		}

		for (int i = 0; i < m_ShopItemGrid.GetChildList().Count; i++)
		{
			RandomShopItem script = CheckAndAddComp<RandomShopItem>(m_ShopItemGrid.GetChildList()[i].gameObject, true);
			script.RefreshItemNum();
		}
		
	}

	public void HelpBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(EUISoundDefine.ButtonClick);
		HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(137054),StrDictionary.GetClientDictionaryString(137053), NGUIText.Alignment.Left);
	}

	/// <summary>
	/// Old children are hidden and then reused or created from the templates. Limited items are
	/// placed first, then unlimited (-1) ones; for example, A unlimited, B limit 3 and C limit 1
	/// give the order B, C, A. Showcase rows come from LimitShopInfo, and the scroll view is reset
	/// at the end.
	/// </summary>
	public void InitShopInfo()
	{
		NGUITools.HideChildren(m_ShopItemGrid, itemRoot01,0);
		NGUITools.HideChildren(m_ShowItemGrid, itemRoot01,0);
		List<SMDRandomShopData> data = GameManager.gameManager.PlayerDataPool.RandomShopData;
		List<SMDRandomShopData> dataShow = GameManager.gameManager.PlayerDataPool.LimitShopInfo;
		if (data.Count > 1)
		{
			int HasNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId((int)data[0].m_ConsumItemId);
			m_Jifen.text = HasNum.ToString();
		}
		
		for (int i = 0; i < data.Count; i++)
		{
			if (data[i].m_CountLimit != -1)
			{
				var child = NGUITools.GetChild(m_ShopItemGrid.gameObject, itemRoot01, m_ShopItemObj);
				RandomShopItem scp = CheckAndAddComp<RandomShopItem>(child, true);
				scp.InitShopItem(data[i]);
				m_ShopItemGrid.Reposition();
			}
		}
		for (int i = 0; i < data.Count; i++)
		{
			if (data[i].m_CountLimit == -1)
			{
				var child = NGUITools.GetChild(m_ShopItemGrid.gameObject, itemRoot01, m_ShopItemObj);
				RandomShopItem scp = CheckAndAddComp<RandomShopItem>(child, true);
				scp.InitShopItem(data[i]);
				m_ShopItemGrid.Reposition();
			}
		}

		for(int i = 0;i < dataShow.Count;i++){
			var child = NGUITools.GetChild(m_ShowItemGrid.gameObject, itemRoot01, m_ShowObj);
			RandomShopShowItem scp = CheckAndAddComp<RandomShopShowItem>(child, true);
			scp.InitShowItem(dataShow[i]);
			m_ShowItemGrid.Reposition();
		}
		m_ShopItemGrid.Reposition();
		m_ShowItemGrid.Reposition();
		m_ShopItemList.ResetPosition();
	}

	/// <summary>
	/// If yuan bao is below the refresh price, the quick-buy UI opens and no request is sent. For
	/// example, with a price of 50 and only 30 held, quick-buy opens.
	/// </summary>
	public void OnClickRefreshBtn()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(EUISoundDefine.ButtonClick_Exchange);
		// 判断是否有足够的元宝
		int nItemCount = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
		// 元宝不足
		if (nItemCount < m_RandomShopRefreshCost)
		{
			UIManager.ShowUI(EUIID.UI_QuickBuy);
			return;
		}

		CG_TimeLimitActivity_Ask msg = new CG_TimeLimitActivity_Ask();
		msg.TimeLimitActivityId = (int)ETriggerActivityype.ActivitySmallstars;
		// Request type 2 asks the server to refresh the shop.
		msg.ReqType = 2; //刷新
		NetworkSystem.Instance.SendMessage(msg);
	}
}
