/*
 * Stores the description only when Desc is specified in the reply, then passes the Result to
 * Event_SetGuildDesc listeners in every case.
 */
using Shark;

public class GC_SetGuildDesc_RetHandler
{
	public static void Execute(object msg)
	{
		GC_SetGuildDesc_Ret gc_SetGuildDesc_Ret = msg as GC_SetGuildDesc_Ret;
		if (gc_SetGuildDesc_Ret == null)
		{
			return;
		}
		if (gc_SetGuildDesc_Ret.DescSpecified)
		{
			GameManager.gameManager.GuildManager.SetGuildDesc(gc_SetGuildDesc_Ret.Desc);
		}
		CEventManager.Instance.FireEvent<int>(EEventType.Event_SetGuildDesc, gc_SetGuildDesc_Ret.Result, null);
	}
}
