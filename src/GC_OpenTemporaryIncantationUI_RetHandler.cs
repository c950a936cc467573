/*
 * Passes the Result and the temporary incantation unit list from the reply to
 * Event_GuildTemporaryAttrList_Ret listeners, with no local storage and no Result check.
 */
using System.Collections.Generic;
using Shark;

public class GC_OpenTemporaryIncantationUI_RetHandler
{
	public static void Execute(object msg)
	{
		GC_OpenTemporaryIncantationUI_Ret gc_OpenTemporaryIncantationUI_Ret = msg as GC_OpenTemporaryIncantationUI_Ret;
		if (gc_OpenTemporaryIncantationUI_Ret == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent<int, List<SMDOpenTemporaryIncantationUI>>(EEventType.Event_GuildTemporaryAttrList_Ret, gc_OpenTemporaryIncantationUI_Ret.Result, gc_OpenTemporaryIncantationUI_Ret.TemporaryIncantationUnit, null);
	}
}
