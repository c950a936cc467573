/*
 * Grants a VIP trial unless the server reports the trial count used up, in which case a tip is
 * shown instead. The trial sets experience to 0 and both levels to 1, sets an end time from config
 * and opens the VIP panel.
 */
using Shark;

public class GC_VipProbationHandler
{
	public static void Execute(object msg)
	{
		GC_VipProbation gC_VipProbation = msg as GC_VipProbation;

		if (gC_VipProbation == null)
		{
		}
		else
		{
			if (gC_VipProbation.RetType == (int)EVipProbationRetType.UsedCount)
			{
				MessageTipManager.ShowTips(590008);
			}
			else
			{
				GameManager.gameManager.PlayerDataPool.VipExp = 0;
				GameManager.gameManager.PlayerDataPool.VipLvl = 1;
				GameManager.gameManager.PlayerDataPool.OldVipLvl = 1;
				var vData = DataInstance<Tab_ClientConfig>.Instance.GetDataById(99996);
				if (vData != null)
				{
					// Server time is divided by 1000 before the config parameter is added. A
					// missing config row leaves VipTime unchanged.
					GameManager.gameManager.PlayerDataPool.VipTime =
						ServerTimeHelper.CurServerTime / 1000 + vData.Param;
				}

				CEventManager.Instance.FireEvent(EEventType.Event_ShowVipTimeInfo);
				UIManager.ShowUI(UIConfig.OpenVipPanel, (bSuccess, param) =>
				{
					CEventManager.Instance.FireEvent(EEventType.Event_ShowVIPLevelUp);
				});
			}
		}
	}
}
