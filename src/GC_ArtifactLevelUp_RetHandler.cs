/// <summary>
/// An artifact's level-up reply: its unit is kept and the artifact window is told which one grew.
/// </summary>
public class GC_ArtifactLevelUp_RetHandler
{
    public static void Execute(object msg)
    {
        Shark.GC_ArtifactLevelUp_Ret vMsg = msg as Shark.GC_ArtifactLevelUp_Ret;
        if (vMsg == null || vMsg.vUnit == null)
            return;
        GameManager.gameManager.PlayerDataPool.ArtifactData.UpdateArtifactUnit(vMsg.vUnit);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_ArtifactLevelUp, vMsg.vUnit.Id);
    }
}
