/*
 * Handles the reply to selecting a team ship. TeamShipData's SetSelectedIndex is given the ship id
 * and listeners are notified. A tip naming the ship follows only if the ship table has it.
 */
using Shark;

internal class GC_SelectTeamShip_RetHandler
{
	public static void Execute(object msg)
	{
		GC_SelectTeamShip_Ret gC_SelectTeamShip_Ret = msg as GC_SelectTeamShip_Ret;
		if (gC_SelectTeamShip_Ret == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.TeamShipData.SetSelectedIndex(gC_SelectTeamShip_Ret.TeamShipId);
		CEventManager.Instance.FireEvent(EEventType.Event_SelectTeamShip);
		Tab_TeamShip dataById = DataInstance<Tab_TeamShip>.Instance.GetDataById(gC_SelectTeamShip_Ret.TeamShipId);
		if (dataById != null)
		{
			MessageTipManager.ShowTips(1057, new object[]
			{
				dataById.Name
			});
		}
	}
}
