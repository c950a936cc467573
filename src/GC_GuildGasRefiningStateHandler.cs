/*
 * Only when NeedOpenUI is both specified and true does it initialise GuildRefineForce from the
 * message and fire both open events; any other state message is ignored.
 */
using Shark;

public class GC_GuildGasRefiningStateHandler
{
	public static void Execute(object msg)
	{
		GC_GuildGasRefiningState gc_GuildGasRefiningState = msg as GC_GuildGasRefiningState;
		if (gc_GuildGasRefiningState == null)
		{
			return;
		}
		if (gc_GuildGasRefiningState.NeedOpenUISpecified && gc_GuildGasRefiningState.NeedOpenUI)
		{
			GameManager.gameManager.GuildManager.GuildRefineForce.Init(gc_GuildGasRefiningState);
			CEventManager.Instance.FireEvent(EEventType.Event_OpenGuildGasRefiningPanel, null);
			CEventManager.Instance.FireEvent(EEventType.Event_OpenGuildGasRefiningUI, null);
		}
	}
}
