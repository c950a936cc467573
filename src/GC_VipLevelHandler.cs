/*
 * Applies a new VIP level, experience and time from the server, then refreshes VIP views by event.
 * The old level is read first so the handler can react to changes. Gaining VIP from zero opens the
 * progress panel. Any rise opens the level-up panel and reports the new level to the SDK hooks.
 */
using Shark;
using UnityEngine;

public class GC_VipLevelHandler
{
	public static void Execute(object msg)
	{
		GC_VipLevel gC_VipLevel = msg as GC_VipLevel;

		if (gC_VipLevel == null) { }
		else
		{
			// Read before the overwrite below, because both level checks and the chat timer
			// cleanup need the old level.
			var oldVipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;

			GameManager.gameManager.PlayerDataPool.VipExp = gC_VipLevel.VipInfo.VIPExp;
			GameManager.gameManager.PlayerDataPool.VipLvl = gC_VipLevel.VipInfo.VIPLvl;
			
			if (oldVipLvl == 0 && gC_VipLevel.VipInfo.VIPLvl > 0)
			{
				UIManager.ShowUI(UIConfig.VipProgressUpPanel);
			}
			
			GameManager.gameManager.PlayerDataPool.VipTime = gC_VipLevel.VipInfo.VIPTime;
			GameManager.gameManager.ChatManager.CleanUpChatTimer(Time.time, oldVipLvl, gC_VipLevel.VipInfo.VIPLvl);

			CEventManager.Instance.FireEvent(EEventType.Event_UpdateVipPanel);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateVipUIPanel);

			CEventManager.Instance.FireEvent<bool>(EEventType.Event_VipDayGiftRedPoint, false);

			// For example, going from 2 to 3 opens the panel; staying at 3 or dropping does not.
			if (oldVipLvl < gC_VipLevel.VipInfo.VIPLvl)
			{
				UIManager.ShowUI(UIConfig.OpenVipPanel, (bSuccess, param) =>
				{
					CEventManager.Instance.FireEvent(EEventType.Event_ShowVIPLevelUp);
				});

			    ChanConnector.GameVIPLevelEvent(gC_VipLevel.VipInfo.VIPLvl.ToString());
				SdkEvent.Dot("EVENT_USER_VIP_LEVELUP");
			}
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuildGasRefiningStage);
		}
	}
}
