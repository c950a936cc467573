/*
 * Stores the announcement from the reply without checking Result, so it is set even on a non-zero
 * Result, then fires the show event with the Result.
 */
using Shark;

public class GC_GetGuildAnnouncement_RetHandler
{
	public static void Execute(object msg)
	{
		GC_GetGuildAnnouncement_Ret gc_GetGuildAnnouncement_Ret = msg as GC_GetGuildAnnouncement_Ret;
		if (gc_GetGuildAnnouncement_Ret == null)
		{
			return;
		}
		GameManager.gameManager.GuildManager.SetGuildAnnouncement(gc_GetGuildAnnouncement_Ret.Announcement);
		CEventManager.Instance.FireEvent<int>(EEventType.Event_ShowAnnouncementList, gc_GetGuildAnnouncement_Ret.Result, null);
	}
}
