/*
 * Handles the reply to a ZhenFa change. ZhenFaData switches to the returned id only when
 * SelfRequest is present; its value is not read. The change event fires in every case that passes
 * the null checks. The TeamManager lookup serves only as one more guard.
 */
using Shark;

internal class GC_ChangeZhenFa_RetHandler
{
	public static void Execute(object msg)
	{
		GC_ChangeZhenFa_Ret gC_ChangeZhenFa_Ret = msg as GC_ChangeZhenFa_Ret;
		if (gC_ChangeZhenFa_Ret == null)
		{
			return;
		}
		ZhenFaData zhenFaData = GameManager.gameManager.PlayerDataPool.ZhenFaData;
		if (zhenFaData == null)
		{
			return;
		}
		TeamManager teamManager = GameManager.gameManager.TeamManager;
		if (teamManager == null)
		{
			return;
		}
		if (gC_ChangeZhenFa_Ret.SelfRequestSpecified)
		{
			zhenFaData.ChangeZhenFa(gC_ChangeZhenFa_Ret.ZhenFaId);
		}
		CEventManager.Instance.FireEvent(EEventType.Event_ChangeZhenFa);
	}
}
