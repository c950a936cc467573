using System.Collections;
using System.Collections.Generic;
using Games.FakeObject;
using Games.GlobeDefine;
using Shark;
using UnityEngine;

namespace Games
{
	/// <summary>
	/// Shows one short tip panel per event (boss, system message, scene entry or guild battle) and
	/// closes the whole UI through UIManager after a per-tip time. Boss tips can also show the boss
	/// model through a FakeObject, drawn into the render texture of the scene's fake-object camera.
	/// In a destiny copy scene it hides the mission team UI on Awake and shows it again on
	/// OnDestroy. CloseAll runs before each tip, so only the newest panel is visible.
	/// </summary>
	public class BossShutUILogic : ComponentBase
	{
		/// <summary>
		/// How many seconds the current tip stays up; CloseBossTips reads it when it starts
		/// waiting.
		/// </summary>
		private float m_FixedTime = 0f;

		private UITexture m_TexFakeObj;

		private UILabel m_BossTips;

		private GameObject m_BossPanel;

		private GameObject m_SystemPanel;

		private GameObject m_ZhuQuePanel;

		private GameObject m_GuildBattle;

		private UILabel m_SystemMessage;

		private UILabel m_RoomName;

		private UILabel m_BossName;

		private int m_nBossId = -1;

		private UILabel m_GuildBattleLabel;

		private FakeObject.FakeObject mFakeObject;

		#region 系统方法

		public override void Awake()
		{
			if (GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene))
			{
				CEventManager.Instance.FireEvent(EEventType.Event_HideMissionTeamUI);
			}
			InitAttr();
			//抓取场景中间的摄像机UITexture
			if (GameManager.gameManager.ActiveScene.FakeObjRoot != null)
			{
				// Points the UI texture at the fake-object camera's render target, so the model
				// that camera sees appears in the panel.
				m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
			}
			m_TexFakeObj.gameObject.SetActive(true);
			OnEnable();
		}

		private void InitAttr()
		{
			AttributeList attrList = GetAttrList();
			//UITexture
			List<UITexture> _lstTexture = attrList.m_lstTexture;
			m_TexFakeObj = _lstTexture [0];
			//Label
			List<UILabel> _lstLabel = attrList.m_lstLabel;
			
			m_BossTips = _lstLabel[0];
			m_SystemMessage = _lstLabel[1];
			m_RoomName = _lstLabel[2];
			m_BossName = _lstLabel[3];
			m_GuildBattleLabel = _lstLabel[4];
			m_BossPanel = transform.Find("Boss").gameObject;
			m_SystemPanel = transform.Find("System").gameObject;
			m_ZhuQuePanel = transform.Find("ZhuQue").gameObject;
			m_GuildBattle = transform.Find("GuildBattle").gameObject;
		}

		public override void OnEnable()
		{
			CEventManager.Instance.RegisterEvent<int, string, int>(EEventType.Event_InitBossTips, InitBossTips);
			CEventManager.Instance.RegisterEvent<int, string>(EEventType.Event_InitSystemTips, InitSystemTips);
		}

		public override void OnDisable()
		{
			CEventManager.Instance.UnRegisterEvent<int, string, int>(EEventType.Event_InitBossTips, InitBossTips);
			CEventManager.Instance.UnRegisterEvent<int, string>(EEventType.Event_InitSystemTips, InitSystemTips);
			if (mFakeObject != null)
			{
				mFakeObject.HideFakeObj(true);
			}
			m_FixedTime = -1f;
			m_TexFakeObj.gameObject.SetActive(false);
		}

		public override void OnDestroy()
		{
			OnDisable();
			if (GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene))
			{
				CEventManager.Instance.FireEvent(EEventType.Event_ShowMissionTeamUI);
			}
		}

		#endregion

		public void InitBossTips(int BossId, string str,int nSoundId)
		{
			CloseAll();
			m_BossPanel.SetActive(true);
			m_FixedTime=3.0f;
			// Boss id 93000 stays up for 5 seconds instead of 3.
			if (BossId==93000)
			{
				m_FixedTime=5.0f;
			}
			// m_FixedTime is set before this, so the wait reads this tip's duration.
			AddAndProcessCoroutine(CloseBossTips());
			// Id -1 shows text only; any other id also builds the model.
			if(BossId==-1)
			{
				m_BossTips.text = str;
			}
			else
			{
				m_BossTips.text = str;
				m_nBossId = BossId;
				AddAndProcessCoroutine(ShowFakeObj());
			}
			if(nSoundId!=-1)
			{
				GameManager.gameManager.SoundManager.PlaySoundEffect(nSoundId);
			}
			// If the id has no FakeObject row or character model, the boss name label keeps its
			// earlier text.
			Tab_FakeObject FakeObjTableData = DataInstance<Tab_FakeObject>.Instance.GetDataById(BossId);
			if (FakeObjTableData != null)
			{
				Tab_CharModel charModelData = DataInstance<Tab_CharModel>.Instance.GetDataById(FakeObjTableData.CharModelId);
				if (charModelData != null)
				{
					m_BossName.text = charModelData.Name;
				}
			}
		}

		public void InitSystemTips(int nType, string vMsg)
		{
			CloseAll();
			switch (nType)
			{
				// System messages last 3 seconds and scene-entry tips 6 seconds. Any other type
				// uses the guild battle panel for 3 seconds, coloured with quality colour 5 for
				// eGuildBattle and colour 2 otherwise.
				case (int)ETipsType.eSystemMessage:
					m_SystemPanel.SetActive(true);
					m_FixedTime=3.0f;
					m_SystemMessage.text=vMsg;
					break;
				case (int)ETipsType.eEnterScene:
					m_ZhuQuePanel.SetActive(true);
					m_FixedTime=6.0f;
					m_RoomName.text=vMsg;
					break;
				default:
					m_GuildBattle.SetActive(true);
					m_FixedTime=3.0f;
					string vColor=ColorManager.ItemQualityColor[2];
					if (nType==(int)ETipsType.eGuildBattle)
					{
						vColor=ColorManager.ItemQualityColor[5];
					}
					UIManager.SetLabel(m_GuildBattleLabel, ChatTool.SetTextColor(vColor, vMsg));
					break;
			}
			AddAndProcessCoroutine(CloseBossTips());
		}

		public void CloseAll()
		{
			m_BossPanel.SetActive(false);
			m_SystemPanel.SetActive(false);
			m_ZhuQuePanel.SetActive(false);
			m_GuildBattle.SetActive(false);
			m_GuildBattle.SetActive(false);
		}

		private IEnumerator ShowFakeObj()
		{
			// The previous model is hidden before a new one is built, so only one boss renders
			// into the texture.
			if (mFakeObject != null)
			{
				mFakeObject.HideFakeObj(true);
			}
			mFakeObject = new FakeObject.FakeObject();
			mFakeObject.initFakeObject(m_nBossId, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
			// The texture is shown only after the frame ends, once the new model has been set up.
			yield return new WaitForEndOfFrame();
			m_TexFakeObj.gameObject.SetActive(true);
		}

		private IEnumerator CloseBossTips()
		{
			// Closes the whole BossShutUI, not only the panel that was shown.
			yield return new WaitForSeconds(m_FixedTime);
			UIManager.CloseUI(UIInfo.BossShutUI);
		}
	}
}
