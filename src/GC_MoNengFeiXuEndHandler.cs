/*
 * Hands the scene end message to the shared copy-scene end data, then may update the stored
 * function-open value.
 */
using Shark;
public class GC_MoNengFeiXuEndHandler
{
	public static void Execute(object msg)
	{
		GC_MoNengFeiXuEnd gc_MoNengFeiXuEnd = msg as GC_MoNengFeiXuEnd;

		if (gc_MoNengFeiXuEnd == null) { }
		else
		{
			GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(gc_MoNengFeiXuEnd);
			// The pass index is copied only when the message sets it, so an absent field keeps the
			// earlier value.
			if (gc_MoNengFeiXuEnd.PassIndexSpecified)
			{
				GameManager.gameManager.PlayerDataPool.FunctionOpen = gc_MoNengFeiXuEnd.PassIndex;
			}
		}
	}
}
