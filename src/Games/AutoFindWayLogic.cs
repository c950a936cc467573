/*
 * Moves the auto-pathfinding panel up or down when the main chat button or the limited-activity
 * and world-boss entries open or close. The handler is subscribed to Event_MainChatBtnOpt on Awake
 * and OnEnable and removed on OnDisable and OnDestroy. The panel is looked up on the first event.
 * Each open adds 110 units and each close takes them back off, so the panel returns to its start
 * only when opens and closes come in pairs.
 */
using Games.GlobeDefine;
using Shark;
using UnityEngine;

namespace Games
{
	public class AutoFindWayLogic : ComponentBase
	{
		private GameObject m_AutoFindWayPanel;

		public override void Awake()
		{
			OnEnable();
		}

		public override void OnEnable()
		{
			CEventManager.Instance.RegisterEvent<bool, EMainChatBtnOpt>(EEventType.Event_MainChatBtnOpt, MainChatBtnOpt);
		}

		public override void OnDisable()
		{
			CEventManager.Instance.UnRegisterEvent<bool, EMainChatBtnOpt>(EEventType.Event_MainChatBtnOpt, MainChatBtnOpt);
		}

		public override void OnDestroy()
		{
			OnDisable();
		}


		private void MainChatBtnOpt(bool bIsOpen, EMainChatBtnOpt eType)
		{
			if (m_AutoFindWayPanel == null)
			{
				m_AutoFindWayPanel = transform.Find("GameObject/AutoFindWayPanel").gameObject;
			}

			// Any other option value falls through and leaves the panel where it is.
			switch (eType)
			{
				case EMainChatBtnOpt.Opt_MainChatBtn:
					{
						if (bIsOpen)
						{
							m_AutoFindWayPanel.transform.localPosition += new Vector3(0, 110, 0);
						}
						else
						{
							m_AutoFindWayPanel.transform.localPosition -= new Vector3(0, 110, 0);
						}

						break;
					}
				// Both entries use the same 110-unit step as the chat button, so the steps stack:
				// with chat and limited activity both open, the panel sits 220 units above its
				// start.
				case EMainChatBtnOpt.Pot_LimitActivity:
				case EMainChatBtnOpt.Pot_WorldBoos:
					{
						if (bIsOpen)
						{
							m_AutoFindWayPanel.transform.localPosition += new Vector3(0, 110, 0);
						}
						else
						{
							m_AutoFindWayPanel.transform.localPosition -= new Vector3(0, 110, 0);
						}

						break;
					}
			}
		}
	}
}
