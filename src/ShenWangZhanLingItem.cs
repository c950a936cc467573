/*
 * Drives one row of the pass reward list: a title, a WuShuang reward icon and the same-day
 * ShenWang reward icon, each with a lock mask, a highlight effect and a claimed icon. OnInitData
 * takes a WuShuang config row, or switches to the daily-benefit rows when isDailyAward is set, and
 * must run before the update methods, since the ShenWang side is derived from that row's Days.
 * Each icon's config id is stored as the name of its parent object; the state refresh and the
 * click handlers parse it back, and a click sends that id with the daily flag to the server. The
 * public update methods re-read the pass data to refresh or rebuild each side.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.Item;

internal class ShenWangZhanLingItem : ComponentBase
   	{
		private int m_BitNum = 0;

		private UISprite m_Bg = null;
		private UILabel m_Title = null;
		private UIItemCtrl m_WuShuangItem = null;
		private Transform m_WuShuangItemParent = null;
		private GameObject m_WuShuangEffect = null;
		private GameObject m_WuShuangGetIcon = null;
        private GameObject m_WuShuangMask = null;
		private UIItemCtrl m_ShenWangItem = null;
		private Transform m_ShenWangItemParent = null;
		private GameObject m_ShenWangEffect = null;
		private GameObject m_ShenWangGetIcon = null;
        private GameObject m_ShenWangMask = null;

        private ShenWangZhanLingData ShenWangZhanLingData
        {
            get { return GameManager.gameManager.PlayerDataPool.ShenWangZhanLingData; }
        }

		//是否为福利数据
		private bool m_IsDaily = false;	
		/// <summary>
		/// Pass index used when the icon was built; the Award update methods compare it with the
		/// current index to choose between a state refresh and a rebuild.
		/// </summary>
		private int m_WuShuangIndex = 0;
		private int m_ShenWangIndex = 0;
		/// <summary>
		/// Holds the WuShuang row, but its Days also picks the ShenWang row (2000 + Days); in the
		/// daily case InitWuShuangItem replaces it with the current-day row.
		/// </summary>
		private Tab_ZhanLingLibao m_wushuangConfig;
		
        public override void Awake()
       	{
			m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);
           	InitInspector();
			OnEnable();
       	}
		
		public override void OnDestroy()
		{
			OnDisable();
		}
		
		private void InitInspector()
		{
            // Widgets are bound by fixed AttributeList positions; the item controls' parents are
            // kept because their names carry the config ids.
            AttributeList attr = transform.GetComponent<AttributeList>();
			List<GameObject> objList = attr.m_lstGameObj;

			m_Bg = objList[0].GetComponent<UISprite>();
			m_WuShuangItem = CheckAndAddComp<UIItemCtrl>(objList[1]);
			m_ShenWangItem = CheckAndAddComp<UIItemCtrl>(objList[2]);
			m_WuShuangItemParent = objList[1].transform.parent;
			m_ShenWangItemParent = objList[2].transform.parent;
			m_WuShuangEffect = objList[3];
			m_ShenWangEffect = objList[4];
			m_WuShuangGetIcon = objList[5];
			m_ShenWangGetIcon = objList[6];
            m_WuShuangMask = objList[7];
            m_ShenWangMask = objList[8];

            m_Title = attr.m_lstLabel[0];
        }

      	public void OnInitData(Tab_ZhanLingLibao config, bool isLastDay, bool isDailyAward = false)
		{
			if(config == null)
			{
				return;
			}
			// Stored before InitTitle and the item setup, which all read it.
			m_wushuangConfig = config;
			m_IsDaily = isDailyAward;

			InitTitle(isLastDay);
			InitWuShuangItem();
			InitShenWangItem();
		}

		private void InitTitle(bool isLastDay)
		{
			if(m_wushuangConfig == null)
			{ 
				return;
			}

			// The last-day row uses the day title but keeps the prefab background; the daily row
			// gets its own title and background and stops dragging the scroll view.
			if(isLastDay)
			{
				UIManager.SetLabel(m_Title, StrDictionary.GetClientDictionaryString(16000004, m_wushuangConfig.Days));
			}
			else if(m_IsDaily)
			{
				UIManager.SetLabel(m_Title, StrDictionary.GetClientDictionaryString(16000005));
				UIManager.SetSprite(m_Bg, "zhanling_bg03");
				HideDragScrollView();
			}
			else
			{
				UIManager.SetLabel(m_Title, StrDictionary.GetClientDictionaryString(16000004, m_wushuangConfig.Days));
				UIManager.SetSprite(m_Bg, "zhanling_bg04");
			}	
		}

		public void HideDragScrollView()
		{
			// Disables only the first UIDragScrollView found under this row.
			UIDragScrollView drag = gameObject.GetComponentInChildren<UIDragScrollView>();
			if(drag != null)
			{
				drag.enabled = false;
			}
		}

		private void InitWuShuangItem()
		{
			int wsItemId = -1;
			int wsItemNum = -1;
			m_WuShuangIndex = ShenWangZhanLingData.WuShuangIndex;
        	// Daily: row 1000 plus the current day, e.g. current day 2 gives 1002, with rewards
        	// from the Guding lists; otherwise the stored row's normal lists, both at the pass
        	// index.
        	if(m_IsDaily)
			{
				int dailyIndex = 1000 + ShenWangZhanLingData.GetWuShuangCurDays();
				m_wushuangConfig = DataInstance<Tab_ZhanLingLibao>.Instance.GetDataById(dailyIndex);
				if (m_wushuangConfig == null)
				{
					return;
				}
				wsItemId = m_wushuangConfig.ItemIDGudingList[m_WuShuangIndex];
				wsItemNum = m_wushuangConfig.ItemNumGudingList[m_WuShuangIndex];
			}
			else
			{
				if(m_wushuangConfig == null)
				{
					return;
				}
				wsItemId = m_wushuangConfig.ItemIDList[m_WuShuangIndex];
        		wsItemNum = m_wushuangConfig.ItemNumList[m_WuShuangIndex];
			}
			// An id of 0 or less hides the icon and returns before the state refresh, so the mask,
			// effect and claimed icon keep their previous state.
			if(wsItemId <= 0)
			{
				m_WuShuangItem.gameObject.SetActive(false);
				return;
			}
			m_WuShuangItem.gameObject.SetActive(true);
			CItem wsItem = new CItem();
			wsItem.ItemId = wsItemId;
        	wsItem.ItemCount = wsItemNum;
        	m_WuShuangItem.ChangeItem(wsItem, m_BitNum);
			// The config id is stored in the parent's name for UpdateWSZhanLingState and the click
			// handler to parse back.
			m_WuShuangItemParent.name = m_wushuangConfig.ID.ToString();
			
			UpdateWSZhanLingState();
		}

		private void UpdateWSZhanLingState()
		{
			bool unlock = ShenWangZhanLingData.IsUnLockWuShuangZhanLing();
			m_WuShuangMask.SetActive(!unlock);
			// Cleared first so a refreshed icon never keeps an earlier click handler.
			m_WuShuangItem.ClearListenerClick();

			int state = 0;
			// Daily rows use the daily benefit state; other rows look up the day status by the id
			// in the parent's name, falling back to 0 if the name does not parse.
			if(m_IsDaily)
			{
				state = ShenWangZhanLingData.GetWuShuangDailyState();
			}
			else
			{
				int id = 0;
				if(int.TryParse(m_WuShuangItemParent.name, out id))
				{
					state = ShenWangZhanLingData.GetAwardStateByConfigId(id);
				}
			}
			// Only state 1 is highlighted and clickable; state 2 shows the claimed icon instead.
			if(state == 1)
			{
				m_WuShuangEffect.SetActive(true);
				m_WuShuangItem.SetButtonClick(OnWuShuangItemClick);
			}
			else
			{
				m_WuShuangEffect.SetActive(false);
				m_WuShuangItem.ClearListenerClick();
				m_WuShuangItem.SetBtnOnClickNoneBtnAndNoneGetPath();
			}

			m_WuShuangGetIcon.SetActive(state == 2);
		}

		public void WuShuangDailyUpdate()
		{
			InitWuShuangItem();
		}

		public void WuShuangAwardUpdate()
		{
			// With the same index only the status can have changed, so a state refresh is enough;
			// a new index selects other rewards, so the icon is rebuilt.
			if(m_WuShuangIndex == ShenWangZhanLingData.WuShuangIndex)
			{
				UpdateWSZhanLingState();
			}
			else
			{
				InitWuShuangItem();
			}
		}
		
		private void InitShenWangItem()
		{
			int swItemId = -1;
			int swItemNum = -1;
			int configId = -1;
			m_ShenWangIndex = ShenWangZhanLingData.ShenWangIndex;
			if(m_IsDaily)
			{
				// Daily row 2000 plus the current ShenWang day, e.g. day 3 gives 2003.
				configId = 2000 + ShenWangZhanLingData.GetShenWangCurDays();
				Tab_ZhanLingLibao swConfig = DataInstance<Tab_ZhanLingLibao>.Instance.GetDataById(configId);
				if (swConfig == null)
				{
					return;
				}
				swItemId = swConfig.ItemIDGudingList[m_ShenWangIndex];
				swItemNum = swConfig.ItemNumGudingList[m_ShenWangIndex];
			}
			else
			{
				// Non-daily rows pair by day: a WuShuang row with Days 4 gives 2004.
				configId = 2000 + m_wushuangConfig.Days;
				Tab_ZhanLingLibao swConfig = DataInstance<Tab_ZhanLingLibao>.Instance.GetDataById(configId);
				if (swConfig == null)
				{
					return;
				}
				swItemId = swConfig.ItemIDList[m_ShenWangIndex];
				swItemNum = swConfig.ItemNumList[m_ShenWangIndex];
			}
			if (swItemId <= 0)
			{
				m_ShenWangItem.gameObject.SetActive(false);
				return;
			}
			m_ShenWangItem.gameObject.SetActive(true);
			CItem swItem = new CItem();
			swItem.ItemId = swItemId;
			swItem.ItemCount = swItemNum;
			m_ShenWangItem.ChangeItem(swItem, m_BitNum);
			// Stored like the WuShuang side, for UpdateSWZhanLingState and OnShenWangItemClick to
			// parse back.
			m_ShenWangItemParent.name = configId.ToString();
			
			UpdateSWZhanLingState();
		}

		public void UpdateSWZhanLingState()
		{
			bool unlock = ShenWangZhanLingData.IsUnLockShenWangZhanLing();
			m_ShenWangMask.SetActive(!unlock);
			m_ShenWangItem.ClearListenerClick();

			int state = 0;
			if(m_IsDaily)
			{
				state = ShenWangZhanLingData.GetShenWangDailyState();
			}
			else
			{
				int id = 0;
				if(int.TryParse(m_ShenWangItemParent.name, out id))
				{
					state = ShenWangZhanLingData.GetAwardStateByConfigId(id);
				}
			}
			// Same rule as the WuShuang side: state 1 gets the effect and the claim click, and 2
			// shows the claimed icon.
			if(state == 1)
			{
				m_ShenWangEffect.SetActive(true);
				m_ShenWangItem.SetButtonClick(OnShenWangItemClick);
			}
			else
			{
				m_ShenWangEffect.SetActive(false);
				m_ShenWangItem.SetBtnOnClickNoneBtnAndNoneGetPath();
			}

			m_ShenWangGetIcon.SetActive(state == 2);
		}

		public void ShenWangDailyUpdate()
		{
			InitShenWangItem();
		}

		public void ShenWangAwardUpdate()
		{
			// Refreshes state while the pass index is unchanged and rebuilds the icon when it has
			// moved.
			if(m_ShenWangIndex == ShenWangZhanLingData.ShenWangIndex)
			{
				UpdateSWZhanLingState();
			}
			else
			{
				InitShenWangItem();
			}
		}

		private void OnWuShuangItemClick(GameObject vObj)
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
			int id = 0;
			// Reads the id back from the parent's name; a name that does not parse sends nothing.
			if(int.TryParse(m_WuShuangItemParent.name, out id))
			{
				SendZhanLingLiBaoMsg(id);
			}
		}
		
		private void OnShenWangItemClick(GameObject vObj)
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
			int id = 0;
			if(int.TryParse(m_ShenWangItemParent.name, out id))
			{
				SendZhanLingLiBaoMsg(id);
			}
		}

		private void SendZhanLingLiBaoMsg(int configId)
		{
			CG_ZhanLingLibao_Ask vMsg = new CG_ZhanLingLibao_Ask();
			vMsg.IdData = configId;
			// The flag is this row's m_IsDaily, so the same message serves both daily benefit and
			// per-day reward claims.
			vMsg.isTakeAdd = m_IsDaily;
			NetworkSystem.Instance.SendMessage(vMsg);
		}
   	}
