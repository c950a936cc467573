/*
 * Passes the Result and the guild member list from the incantation record reply to
 * Event_GuildTemporaryAttrMember_Ret listeners; the list is forwarded whatever the Result.
 */
using System.Collections.Generic;
using Shark;

public class GC_OpenTemporaryIncantationrecord_RetHandler
{
	public static void Execute(object msg)
	{
		GC_OpenTemporaryIncantationrecord_Ret gc_OpenTemporaryIncantationrecord_Ret = msg as GC_OpenTemporaryIncantationrecord_Ret;
		if (gc_OpenTemporaryIncantationrecord_Ret == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent<int, List<SMDGuildMember>>(EEventType.Event_GuildTemporaryAttrMember_Ret, gc_OpenTemporaryIncantationrecord_Ret.Result, gc_OpenTemporaryIncantationrecord_Ret.GuildMemberList, null);
	}
}
