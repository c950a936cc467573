/*
 * Shows a boss first-kill "like" prompt with the boss head, name, first killer and an optional
 * countdown. Boss ids from Event_InitBossFirstKillLikeOpen collect in a pending list, and only one
 * is shown at a time. Update ticks the countdown once per change of the server-clock second. When
 * the countdown passes zero or Event_InitBossFirstKillLikeTimeOut fires, the current id is dropped
 * and the next pending id is shown, or the panel hides if none remain. The like button sends the
 * current boss id to the server.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.GlobeDefine;
using Shark;
using UnityEngine;

namespace Games
{
	class BossFirstKillLike : ComponentBase
	{
		#region 成员变量
		private GameObject m_ActivityObj;

		private UILabel m_NameLabel;
		private UILabel m_DescLabel;
		private UILabel m_TimeLabel;
		/// <summary>
		/// Pending boss ids in arrival order with no duplicates; index 0 is the next one shown.
		/// </summary>
		private List<int> m_ListBossId; 
		private DateTime vNowTime;
		private int nNowTime;
		#endregion

		#region 计数器
		private GrayUITexture m_BossTex = null;
		/// <summary>
		/// Id of the boss on display, or -1 when none is.
		/// </summary>
		private int m_CurId = -1;
		/// <summary>
		/// Seconds left on the countdown; -1 means no countdown, and then Update does nothing.
		/// </summary>
		private int m_CountDownSeconds = -1;
		/// <summary>
		/// Last server-clock second seen, so the countdown drops once per second change no matter
		/// how often Update runs.
		/// </summary>
		private int m_nLastSecond = -1; 
		#endregion

		#region 快捷方法
		private WorldBossData BossData
		{
			get {return GameManager.gameManager.PlayerDataPool.WorldBossData;}
		}
		#endregion

		#region 系统方法
		public override void Awake()
		{
			m_ListBossId=new List<int>();
			InitAttr();
			OnEnable();
			CreateUpdateTimer(UpdateTimerType.OneThousand);
		}

		private void InitAttr()
		{
			#region 初始化组件
			AttributeList attrList = GetAttrList ();
			//GameObject
			List<GameObject> _lstGo = attrList.m_lstGameObj;
			
			// These indices must match the order of the attribute list set up on the object; if
			// that list is reordered, these lookups break.
			m_BossTex = _lstGo [4].GetComponent<GrayUITexture> ();
			
			//Label
			List<UILabel> _lstLabel = attrList.m_lstLabel;
			m_NameLabel = _lstLabel [0];
			m_DescLabel = _lstLabel [1];
			m_TimeLabel = _lstLabel[2];

			//UIButton
			List<UIButton> _lstUIButton = attrList.m_lstUIButton;
			_lstUIButton [5].onClick.Add (new EventDelegate (LikeBtnOnClick));
			#endregion

			#region 获取GameObject
			m_ActivityObj = transform.Find("BossFirstKill").gameObject;
			#endregion
		}

		public override void Update()
		{
			if (m_CountDownSeconds < 0)
			{
				return;
			}
			vNowTime = TimeCheckHelp.GetCurServerDateTime();
			// Example: starting at 3, the label reads (3s), (2s), (1s) and (0s) on successive
			// second changes. On the (0s) tick the count falls to -1 and the reset runs at once.
			if (m_nLastSecond != vNowTime.Second)
			{
				m_nLastSecond = vNowTime.Second;
				StringBuilder vSb = MyStrBuilder.Get();
				vSb.Append("(");
				vSb.Append(m_CountDownSeconds);
				vSb.Append("s)");
				string vTimeText=vSb.ToString();
				MyStrBuilder.Recycle(vSb);
				m_TimeLabel.text = vTimeText;
				m_CountDownSeconds--;
				if(m_CountDownSeconds<0)
				{
					LimitActivityTimeOutReset();
				}
			}
		}

		public override void OnEnable()
		{
			CEventManager.Instance.RegisterEvent<int>(EEventType.Event_InitBossFirstKillLikeOpen, InitLimitActivityOpen);
			CEventManager.Instance.RegisterEvent<bool,EMainChatBtnOpt>(EEventType.Event_MainChatBtnOpt, MainChatBtnOpt);
			CEventManager.Instance.RegisterEvent(EEventType.Event_InitBossFirstKillLikeTimeOut, LimitActivityTimeOutReset);
		}

		public override void OnDisable()
		{
			CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_InitBossFirstKillLikeOpen, InitLimitActivityOpen);
			CEventManager.Instance.UnRegisterEvent<bool, EMainChatBtnOpt>(EEventType.Event_MainChatBtnOpt, MainChatBtnOpt);
			CEventManager.Instance.UnRegisterEvent(EEventType.Event_InitBossFirstKillLikeTimeOut, LimitActivityTimeOutReset);
		}

		public override void OnDestroy()
		{
			OnDisable();
			m_ActivityObj = null;
		}

		#endregion
		/// <summary>
		/// The chat button shifts this panel by 120 units and limited activity by 105; world-boss
		/// events do not move it.
		/// </summary>
		private void MainChatBtnOpt(bool bIsOpen, EMainChatBtnOpt eType)
		{
			switch (eType)
			{
				case EMainChatBtnOpt.Opt_MainChatBtn:
					{
						if (bIsOpen)
						{
							m_ActivityObj.transform.localPosition += new Vector3(0, 120, 0);
						}
						else
						{
							m_ActivityObj.transform.localPosition -= new Vector3(0, 120, 0);
						}

						break;
					}
				case EMainChatBtnOpt.Pot_LimitActivity:
					{
						if (bIsOpen)
						{
							m_ActivityObj.transform.localPosition += new Vector3(0, 105, 0);
						}
						else
						{
							m_ActivityObj.transform.localPosition -= new Vector3(0, 105, 0);
						}

						break;
					}
			}
		}

		public void InitLimitActivityOpen(int nId)
		{
			// An id is queued even while another entry is shown, so it appears after the current
			// one times out.
			if (m_ListBossId!=null&&!m_ListBossId.Contains(nId))
			{
				m_ListBossId.Add(nId);
			}
			if (m_ActivityObj.activeSelf)
			{
				return;
			}
			Init(nId);
		}

		private void Init(int nId)
		{
			m_CurId = nId;
			var vTabBossInfo=DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
			if (vTabBossInfo==null)
			{
				return;
			}
			// The world-boss row's Param is used as the role attribute id, which in turn gives the
			// model id for the head picture.
			Tab_RoleBaseAttr vRoleAttr=DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vTabBossInfo.Param);
            if (vRoleAttr == null)
            {
                return;
            }
			Tab_CharModel vCharInfo=DataInstance<Tab_CharModel>.Instance.GetDataById(vRoleAttr.CharModelID);
			if (vCharInfo!=null)
			{
				// A head picture name that is empty or contains "Nil" is not loaded, and an error
				// is logged instead.
				if (!string.IsNullOrEmpty(vCharInfo.HeadPic)&&!vCharInfo.HeadPic.Contains("Nil"))
				{
					GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/BossIcon/" + vCharInfo.HeadPic, m_BossTex));
				}
				else
				{
					LogModule.ErrorLog("表 Tab_CharModel ID 為 "+vRoleAttr.CharModelID+" 的數據沒有給BOSS配置頭像！請找相關策劃！");
				}
			}		
			m_NameLabel.text = StrDictionary.GetClientDictionaryString(30001502, vRoleAttr.Name, vRoleAttr.Level);

			SMDBossFirstKillInfo vBossFirstInfo=BossData.GetBossFirstKillInfo(nId);
			// With no recorded killer, the description keeps whatever text it already had.
			if (vBossFirstInfo.KillUsers!=null&&vBossFirstInfo.KillUsers.Count>=1)
			{
				m_DescLabel.text = StrDictionary.GetClientDictionaryString(30001501, vBossFirstInfo.KillUsers[0].UserName);
			}
			var vCoditionInfo=DataInstance<Tab_WorldBossLike>.Instance.GetDataById(nId);
			// A table value of -1 means no countdown: the time label is hidden and Update stays
			// idle.
			if (vCoditionInfo.CountDownSeconds != -1)
			{
				m_CountDownSeconds = vCoditionInfo.CountDownSeconds;
				m_TimeLabel.gameObject.SetActive(true);
			}
			else
			{
				m_CountDownSeconds = -1;
				m_TimeLabel.gameObject.SetActive(false);
			}
			m_ActivityObj.SetActive(true);
		}

		public void LimitActivityTimeOutReset()
		{
			// While the panel is hidden, a timeout does nothing.
			if (m_ActivityObj.activeSelf)
			{
				// Example: with the list [A, B] and A showing, a timeout removes A and calls
				// Init(B); if the list had been just [A], the panel would hide.
				if(m_ListBossId!=null&&m_ListBossId.Contains(m_CurId))
				{
					m_ListBossId.Remove(m_CurId);
					m_CurId = -1;
					m_CountDownSeconds = -1;
				}
				if (m_ListBossId!=null&&m_ListBossId.Count>0)
				{
					Init(m_ListBossId[0]);
				}
				else
				{
					m_CurId = -1;
					m_CountDownSeconds = -1;
					m_ActivityObj.SetActive(false);
				}
			}
		}

		public void LikeBtnOnClick()
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            CG_BossFirstKillLike_Ask vCmd=new CG_BossFirstKillLike_Ask();
			vCmd.BossId = m_CurId;
			NetworkSystem.Instance.SendMessage(vCmd);
		}
	}
}
