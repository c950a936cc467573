/*
 * Forwards the message's State value as an int event for this scene's stage listeners; nothing is
 * stored.
 */
using Shark;
public class GC_MoNengFeiXuStateHandler
{
	public static void Execute(object msg)
	{
		GC_MoNengFeiXuState gC_MoNengFeiXuState = msg as GC_MoNengFeiXuState;

		if (gC_MoNengFeiXuState == null)
		{
		}
		else
		{
			CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateMoNengFeiXuStage, gC_MoNengFeiXuState.State);
		}
	}
}
