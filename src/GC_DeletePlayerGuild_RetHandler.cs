/*
 * When Result is 0, replaces the member data with the list in the reply and closes the member
 * popup; the Result then goes to listeners whatever its value.
 */
using System;
using Shark;

public class GC_DeletePlayerGuild_RetHandler
{
	public static void Execute(object msg)
	{
		GC_DeletePlayerGuild_Ret gc_DeletePlayerGuild_Ret = msg as GC_DeletePlayerGuild_Ret;
		if (gc_DeletePlayerGuild_Ret == null)
		{
			return;
		}
		if (gc_DeletePlayerGuild_Ret.Result == 0)
		{
			GameManager.gameManager.GuildManager.SetGuildMemberData(gc_DeletePlayerGuild_Ret.GuildData);
			UIManager.CloseUI(UIInfo.GuildMemberPopTipUI, true, false, null, Array.Empty<object>());
		}
		CEventManager.Instance.FireEvent<int>(EEventType.Event_DelelteGuildMember, gc_DeletePlayerGuild_Ret.Result, null);
	}
}
