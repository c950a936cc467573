/*
 * Passes this scene's end message to the shared copy-scene end data through PushCopySceneEndMsg.
 */
using Shark;

public class GC_XiLianFuBenEndHandler
{
	public static void Execute(object msg)
	{
		GC_XiLianFuBenEnd gc_XiLianFuBenEnd = msg as GC_XiLianFuBenEnd;

		if (gc_XiLianFuBenEnd == null) { }
		else
		{
			GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(gc_XiLianFuBenEnd);
		}
	}
}
