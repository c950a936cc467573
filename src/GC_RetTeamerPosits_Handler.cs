/*
 * Passes the whole teammate positions message on to the minimap update event without reading any
 * of its fields.
 */
using Shark;

internal class GC_RetTeamerPosits_Handler
{
	public static void Execute(object msg)
	{
		GC_RetTeamerPosits gC_RetTeamerPosits = msg as GC_RetTeamerPosits;
		if (gC_RetTeamerPosits == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent<GC_RetTeamerPosits>(EEventType.Event_UpdateMiniMapTeamerPosits, gC_RetTeamerPosits);
	}
}
