/*
 * Handles receipt of a team ship. The ship data is added to TeamShipData and listeners are
 * notified. A tip naming the ship appears only when the ship table has a row for its id.
 */
using Shark;

internal class GC_GetTeamShipHandler
{
	public static void Execute(object msg)
	{
		GC_GetTeamShip gC_GetTeamShip = msg as GC_GetTeamShip;
		if (gC_GetTeamShip == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.TeamShipData.AddData(gC_GetTeamShip.TeamShipData);
		CEventManager.Instance.FireEvent(EEventType.Event_GetTeamShip);
		Tab_TeamShip dataById = DataInstance<Tab_TeamShip>.Instance.GetDataById(gC_GetTeamShip.TeamShipData.TeamShipId);
		if (dataById != null)
		{
			MessageTipManager.ShowTips(1061, new object[]
			{
				dataById.Name
			});
		}
	}
}
