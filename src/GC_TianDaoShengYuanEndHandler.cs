/*
 * Passes this scene's end message to the copy-scene end data through PushCopySceneEndMsg, as the
 * other scene-end handlers here do.
 */
using Shark;

public class GC_TianDaoShengYuanEndHandler
{
	public static void Execute(object msg)
	{
		GC_TianDaoShengYuanEnd gC_TianDaoShengYuanEnd = msg as GC_TianDaoShengYuanEnd;

		if (gC_TianDaoShengYuanEnd == null) { }
		else
		{
			GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(gC_TianDaoShengYuanEnd);
		}
	}
}
