/*
 * Passes the Result, the updated incantation unit list and the exp and vitality amounts from a
 * donation reply to Event_GuildTemporaryAttrDonate_Ret listeners, in that argument order; nothing
 * is stored locally.
 */
using System.Collections.Generic;
using Shark;

public class GC_TemporaryIncantationDonation_RetHandler
{
	public static void Execute(object msg)
	{
		GC_TemporaryIncantationDonation_Ret gc_TemporaryIncantationDonation_Ret = msg as GC_TemporaryIncantationDonation_Ret;
		if (gc_TemporaryIncantationDonation_Ret == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent<int, List<SMDOpenTemporaryIncantationUI>, int, int>(EEventType.Event_GuildTemporaryAttrDonate_Ret, gc_TemporaryIncantationDonation_Ret.Result, gc_TemporaryIncantationDonation_Ret.TemporaryIncantationUnit, gc_TemporaryIncantationDonation_Ret.GetExpNum, gc_TemporaryIncantationDonation_Ret.GetVitalityNum, null);
	}
}
