/*
 * Fires the quit event with the Result, then refreshes the guild title when PlayerDataPool exists;
 * neither step depends on the Result value.
 */
using Shark;

public class GC_QuitGuild_RetHandler
{
	public static void Execute(object msg)
	{
		GC_QuitGuild_Ret gc_QuitGuild_Ret = msg as GC_QuitGuild_Ret;
		if (gc_QuitGuild_Ret == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent<int>(EEventType.Event_QuitGuild, gc_QuitGuild_Ret.Result, null);
		if (GameManager.gameManager.PlayerDataPool != null)
		{
			GameManager.gameManager.PlayerDataPool.HonorData.UpdateGuildTile();
		}
	}
}
