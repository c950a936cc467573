/*
 * Passes this scene's end message to the copy-scene end data through PushCopySceneEndMsg, the same
 * store the other scene-end handlers here feed.
 */
using Shark;
public class GC_HuanTianShenDianEndHandler
{
	public static void Execute(object msg)
	{
		GC_HuanTianShenDianEnd gC_HuanTianShenDianEnd = msg as GC_HuanTianShenDianEnd;

		if (gC_HuanTianShenDianEnd == null)
		{
		}
		else
		{
			GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(gC_HuanTianShenDianEnd);
		}
	}
}
