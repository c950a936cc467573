/*
 * Shows a purchase panel for two passes side by side: the left column prices config row 1000 plus
 * m_FirstDay and the right prices row 2001, using Tab_ZhanLingLibao and Tab_RMB. Awake binds
 * widgets from the AttributeList by position, registers for both pass update events, then fills
 * prices, reward grids and button state in that order. Each reward grid sums, per item id, the
 * reward every Type 1 or Type 2 row gives at the player's current pass index in
 * ShenWangZhanLingData. The left purchase is confirmed in a dialog and sent as a server request,
 * the right goes through Utils.Pay, and both close the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.Item;

internal class ShenWangZhanLingBuyTip : ComponentBase
	{
		/// <summary>
		/// Day offset added to 1000 to form the left config id; at 1 the left purchase uses row
		/// 1001.
		/// </summary>
		private int m_FirstDay = 1;
		/// <summary>
		/// Left price, shown on the left button and reused in the confirm dialog text.
		/// </summary>
		private int m_YuanBaoWuShuang = 0;
		private int m_YuanBaoShenWang = 0;
		/// <summary>
		/// Tab_RMB row id read from row 2001's ConsumeMoney; OnShenWangBuyClick looks it up again
		/// to pay.
		/// </summary>
		private int m_RmbID = 0;
		/// <summary>
		/// Passed to every ChangeItem call on the reward icons.
		/// </summary>
		private int m_BitNum = 0;

		private UIScrollView m_LeftScrollView;
		private UIGrid m_LeftGrid;
		private GameObject m_ItemInfo;
		private GameObject m_LeftBuyBtn;
		private GameObject m_LeftBuyFinish;
		private UILabel m_LeftMoneyNum;
		private UILabel m_LeftBtnLabel;
		private UIScrollView m_RightScrollView;
		private UIGrid m_RightGrid;
		private GameObject m_RightBuyBtn;
		private GameObject m_RightBuyFinish;
		private UILabel m_RightMoneyNum;
		private UILabel m_RightBtnLabel;
		
		/// <summary>
		/// Read from the player data pool on each access, so button state follows whatever the pool
		/// holds when an update event fires.
		/// </summary>
		private ShenWangZhanLingData ShenWangZhanLingData
        {
            get { return GameManager.gameManager.PlayerDataPool.ShenWangZhanLingData; }
        }
		
		public override void Awake()
		{
			// InitInspector must run first, because OnInitData writes through the widget
			// references it binds.
			InitInspector();
			OnEnable();
			OnInitData();
		}

		public override void OnEnable()
		{
			// Both pass updates refresh only the buy and finished toggles, not prices or reward
			// lists.
			CEventManager.Instance.RegisterEvent(EEventType.Event_WuShuangZhanLingUpdate, UpdateBtnState);
            CEventManager.Instance.RegisterEvent(EEventType.Event_ShenWangZhanLingUpdate, UpdateBtnState);
		}

        public override void OnDisable()
        {
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_WuShuangZhanLingUpdate, UpdateBtnState);
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShenWangZhanLingUpdate, UpdateBtnState);
        }

		public override void OnDestroy()
		{
			// Unregisters here too, so the event manager keeps no handler for a destroyed panel.
			OnDisable();
		}

		private void InitInspector()
		{
			// Every widget is taken by fixed position in the AttributeList lists, so the prefab's
			// list order must match these indices.
			AttributeList attr = GetAttrList();
            List<GameObject> objList = attr.m_lstGameObj;

			m_LeftScrollView = objList[0].GetComponent<UIScrollView>();
			m_LeftGrid = objList[1].GetComponent<UIGrid>();
			m_ItemInfo = objList[2];
			m_LeftBuyFinish = objList[3];
			m_RightScrollView = objList[4].GetComponent<UIScrollView>();
			m_RightGrid = objList[5].GetComponent<UIGrid>();
			m_RightBuyFinish = objList[6];

            List<UILabel> labelList = attr.m_lstLabel;
            m_LeftMoneyNum = labelList[0];
            m_RightMoneyNum = labelList[1];
            m_LeftBtnLabel = labelList[2];
            m_RightBtnLabel = labelList[3];

            List<UIButton> btnList = attr.m_lstUIButton;
			btnList[0].onClick.Add(new EventDelegate(OnClickClose));
			btnList[1].onClick.Add(new EventDelegate(OnWuShuangBuyClick));
			btnList[2].onClick.Add(new EventDelegate(OnShenWangBuyClick));

			// The buy buttons' objects are kept so UpdateBtnState can hide them once a pass is
			// unlocked.
			m_LeftBuyBtn = btnList[1].gameObject;
			m_RightBuyBtn = btnList[2].gameObject;
		}

		private void OnInitData()
		{
			m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);
			InitMoneyCostLab();
			InitItemList();
			// Runs after the lists are built, so the buttons show the current unlock state as soon
			// as the panel opens.
			UpdateBtnState();
		}

		private void InitMoneyCostLab()
		{
			// With m_FirstDay at 1 this reads row 1001; a missing row leaves the price at 0 and
			// the label unchanged.
			Tab_ZhanLingLibao wuShuangConfig = DataInstance<Tab_ZhanLingLibao>.Instance.GetDataById(1000 + m_FirstDay);
			if(wuShuangConfig != null)
			{
				m_YuanBaoWuShuang = wuShuangConfig.ConsumeYuanBao;
				UIManager.SetLabel(m_LeftBtnLabel, m_YuanBaoWuShuang.ToString());
			}

			Tab_ZhanLingLibao shenWangConfig = DataInstance<Tab_ZhanLingLibao>.Instance.GetDataById(2001);
          	if(shenWangConfig != null)
          	{
              	// Reset before the lookup, so a missing Tab_RMB row shows 0 instead of an earlier
              	// value.
              	m_YuanBaoShenWang = 0;
              	m_RmbID = shenWangConfig.ConsumeMoney;
              	Tab_RMB rmbConfig = DataInstance<Tab_RMB>.Instance.GetDataById(m_RmbID);
              	if (rmbConfig != null)
              	{
                  	// Integer division: a Price of 3000 gives 30, and 3050 also gives 30.
                  	m_YuanBaoShenWang = rmbConfig.Price / 100;
              	}
              	UIManager.SetLabel(m_RightBtnLabel, StrDictionary.GetClientDictionaryString(40002004, m_YuanBaoShenWang.ToString()));
          	}

			UIManager.SetLabel(m_LeftMoneyNum, StrDictionary.GetClientDictionaryString(16000016));
			UIManager.SetLabel(m_RightMoneyNum, StrDictionary.GetClientDictionaryString(16000017));
		}

		private void InitItemList()
		{
			// Keyed by item id so rewards repeated across days merge into one icon; e.g. two Type
			// 1 rows giving item 500 at the current index with counts 2 and 3 produce one entry of
			// 5.
			Dictionary<int, int> wuShuangDic = new Dictionary<int, int>();
			Dictionary<int, int> shenWangDic = new Dictionary<int, int>();
			
			List<Tab_ZhanLingLibao> configs = DataInstance<Tab_ZhanLingLibao>.Instance.ListData;
			// The player's pass index picks which column of each row's item lists is used, so
			// every day row contributes only its reward for that index.
			int wuShuangIndex = ShenWangZhanLingData.WuShuangIndex;
			int shenWangIndex = ShenWangZhanLingData.ShenWangIndex;
			for (int i = 0; i < configs.Count; i++)
			{
				Tab_ZhanLingLibao data = configs[i];
				if(data.Type == 1)
				{
					// Rows whose lists are too short for the index are skipped rather than indexed
					// out of range.
					if(data.ItemIDList.Count > wuShuangIndex && data.ItemNumList.Count > wuShuangIndex)
				 	{
				   		int id = data.ItemIDList[wuShuangIndex];
				   		int num = data.ItemNumList[wuShuangIndex];
				   		// A negative id or count marks an empty slot and is skipped; zero still
				   		// passes and is added.
				   		if(id < 0 || num < 0)
				   		{
				   			continue;
				   		}
				   		if (wuShuangDic.ContainsKey(id))
				   		{
				   			wuShuangDic[id] += num;
				   		}
				   		else
				   		{
				   			wuShuangDic.Add(id, num);
				   		}
				 	}
				}
				else if(data.Type == 2)
				{
					if(data.ItemIDList.Count > shenWangIndex && data.ItemNumList.Count > shenWangIndex)
					{
						int id = data.ItemIDList[shenWangIndex];
						int num = data.ItemNumList[shenWangIndex];
						if(id < 0 || num < 0)
						{
							continue;
						}
						if (shenWangDic.ContainsKey(id))
						{
							shenWangDic[id] += num;
						}
						else
						{
							shenWangDic.Add(id, num);
						}
					}
				}
			}

			if(wuShuangDic.Count > 0)
			{
				int index = 0;
            	foreach (int id in wuShuangDic.Keys)
            	{
                	GameObject go = UITool.GetOrCreateGo(index, m_LeftGrid.transform, m_ItemInfo);
                	UIItemCtrl uiItem = CheckAndAddComp<UIItemCtrl>(go, true);

                	CItem item = new CItem();
                	item.ItemId = id;
                	item.ItemCount = wuShuangDic[id];
                	uiItem.ChangeItem(item, m_BitNum);
					uiItem.SetBtnOnClickNoneBtnAndNoneGetPath();
					index++;

					Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(id);
					if(commonItem != null)
					{
						// Quality 6 gives the name "3", so higher quality yields a smaller name; a
						// missing Tab_CommonItem row leaves the object's name as it was.
						int sort = 9 - commonItem.Quality;
						go.name = sort.ToString();	
					}
            	}
			}
			// Repositioned even when nothing was added, so an empty column still resets its scroll
			// view.
			m_LeftGrid.Reposition();
            m_LeftScrollView.ResetPosition();	

			if(shenWangDic.Count > 0)
			{
				int index = 0;
            	foreach (int id in shenWangDic.Keys)
            	{
                	GameObject go = UITool.GetOrCreateGo(index, m_RightGrid.transform, m_ItemInfo);
                	UIItemCtrl uiItem = CheckAndAddComp<UIItemCtrl>(go, true);

                	CItem item = new CItem();
                	item.ItemId = id;
                	item.ItemCount = shenWangDic[id];
                	uiItem.ChangeItem(item, m_BitNum);
					uiItem.SetBtnOnClickNoneBtnAndNoneGetPath();
					index++;

					Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(id);
					if(commonItem != null)
					{
						int sort = 9 - commonItem.Quality;
						go.name = sort.ToString();
					}
				}
			}
			m_RightGrid.Reposition();
			m_RightScrollView.ResetPosition();
		}

		private void UpdateBtnState()
        {
            bool isUnlockWS = ShenWangZhanLingData.IsUnLockWuShuangZhanLing();
            // The buy button and the finished marker are mutually exclusive for each pass.
            m_LeftBuyBtn.SetActive(!isUnlockWS);
            m_LeftBuyFinish.SetActive(isUnlockWS);

            bool isUnlockSW = ShenWangZhanLingData.IsUnLockShenWangZhanLing();
            m_RightBuyBtn.SetActive(!isUnlockSW);
            m_RightBuyFinish.SetActive(isUnlockSW);
        }
		
		/// <summary>
        /// 点击无双战令购买
        /// </summary>
		private void OnWuShuangBuyClick()
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

			// The confirm text combines the left price with a second dictionary string; the cancel
			// action is null, so cancelling only closes the box.
			string content = StrDictionary.GetClientDictionaryString(16000015, this.m_YuanBaoWuShuang.ToString() + StrDictionary.GetClientDictionaryString(16000012));
            MessageBoxLogic.OpenOKCancelBox(content, null, SendMessage);
		}

		private void SendMessage()
		{
			CG_ZhanLingLibaoBuyTest_Ask vMsg = new CG_ZhanLingLibaoBuyTest_Ask();
            // Same id formula as InitMoneyCostLab, so the request names the row whose price was
            // shown.
            vMsg.IdData = 1000 + m_FirstDay;
            NetworkSystem.Instance.SendMessage(vMsg);

			// Closes right after sending, without waiting for a reply.
			OnClickClose();
		}
		
		/// <summary>
        /// 点击神王战令购买
        /// </summary>
		private void OnShenWangBuyClick()
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

			// Looked up again by the id stored in InitMoneyCostLab; if the row is missing, the
			// click plays its sound and does nothing else.
			Tab_RMB rmb = DataInstance<Tab_RMB>.Instance.GetDataById(m_RmbID);
         	if (rmb == null)
         	{
             	return;
         	}

         	PlayerData playerData = GameManager.gameManager.PlayerDataPool;
         	LoginData loginData = GameManager.gameManager.LoginInfo;

         	// Quantity string: 1 when the row has a shop id, otherwise the price divided by 100,
         	// e.g. Price 3000 with ShopId 0 gives "30".
         	int num = (rmb.ShopId > 0) ? 1 : (rmb.Price / 100);
         	Utils.Pay(
             	rmb.Name, rmb.ID, 1, rmb.Price,
             	rmb.Name, playerData.Money.GetMoney_YuanBao(),
             	Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(),
             	playerData.MainPlayerBaseAttr.Level, playerData.MainPlayerBaseAttr.RoleName,
             	loginData.AccData.m_nServerId.ToString(), loginData.AccData.m_strServerName,
             	playerData.VipLvl.ToString(),
             	rmb.PlatformProductId, rmb.ShopId, num.ToString(), false);
         	// The panel closes right after Utils.Pay is called, independent of the payment's
         	// outcome.
         	OnClickClose();
		}
		
		private void SendMessageShenwang()
		{
			CG_ZhanLingLibaoBuyTest_Ask vMsg = new CG_ZhanLingLibaoBuyTest_Ask();
         	// With m_FirstDay at 1 this names row 2001, the same row priced on the right.
         	vMsg.IdData = 2000 + m_FirstDay;
         	NetworkSystem.Instance.SendMessage(vMsg);
		}
		
		private void OnClickClose()
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22002);

			UIManager.CloseUI(UIInfo.ShenWangZhanLingBuyTip);
		}
	}
