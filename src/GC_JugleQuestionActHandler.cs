/*
 * Answers the server's open check. When the flag says it cannot open, a tip is shown; otherwise
 * the challenge panel is opened.
 */
using Games;
using Shark;

public class GC_JugleQuestionActHandler
{
	public static void Execute(object msg)
	{
		GC_JugleQuestionAct gC_JugleQuestionAct = msg as GC_JugleQuestionAct;

		if (gC_JugleQuestionAct == null) { }
		else
		{
			if (!gC_JugleQuestionAct.bIsCanOpen)
			{
				MessageTipManager.ShowTips(610000);
			}
			else
			{
				UIManager.ShowUI(UIConfig.ChallengePanel);
			}
		}
	}
}
