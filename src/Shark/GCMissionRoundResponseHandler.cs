/*
 * Shows the round double box for the round config id in a GC_MissionRoundResponse.
 */
namespace Shark
{
	public class GCMissionRoundResponseHandler
	{
		public static void Execute(object pMsg)
		{
            GC_MissionRoundResponse vMsg = pMsg as GC_MissionRoundResponse;
			if (vMsg == null)
			{
				return;
			}
            // A value of -1 leaves the box unshown.
            if (vMsg.RoundConfigId != -1)
            {
                MissionRoundManager.Instance.ShowRoundDoubleBox(vMsg.RoundConfigId);
            }
		}
	}
}
