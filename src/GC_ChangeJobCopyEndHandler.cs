/// <summary>
/// Hands the job-change copy-scene end message to CopySceneEndData through PushCopySceneEndMsg and
/// ignores other message types.
/// </summary>
public class GC_ChangeJobCopyEndHandler
{
    public static void Execute(object msg)
    {
        Shark.GC_ChangeJobCopyEnd ProtocolData = msg as Shark.GC_ChangeJobCopyEnd;

        if (ProtocolData == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(ProtocolData);
    }
}
