/*
 * Sets the active time of the backpack item with a fixed id to the current server time plus a
 * fixed offset.
 */
using Shark;

public class GC_ChangeShouHuHandler
{
	public static void Execute(object msg)
	{
		GC_ChangeShouHu gc_ChangeShouHu = msg as GC_ChangeShouHu;
		if (gc_ChangeShouHu == null) { }
		else
		{
			GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(110010043).ActiveTime = ServerTimeHelper.CurServerTime + 7200000;
		}
	}
}
