/*
 * Copies the current story scene id and the copy-scene pass value into the player data pool.
 */
using Games.LogicObj;

public class GC_SyncStorySceneData_Handler
{
	public static void Execute(object msg)
	{
		Shark.GC_SyncStorySceneData gc_SyncStorySceneData = msg as Shark.GC_SyncStorySceneData;
		if (gc_SyncStorySceneData == null)
		{
			return;
		}
		// Each field is stored only when it is marked specified; otherwise the stored value is
		// kept.
		if (gc_SyncStorySceneData.CurStorySceneIdSpecified)
		{
			GameManager.gameManager.PlayerDataPool.CurStorySceneId = gc_SyncStorySceneData.CurStorySceneId;
		}
		if (gc_SyncStorySceneData.CopyScenedPassSpecified)
		{
			GameManager.gameManager.PlayerDataPool.CopyScenePass = gc_SyncStorySceneData.CopyScenedPass;
		}
	}
}
