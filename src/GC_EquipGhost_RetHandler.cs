/*
 * Hands a GC_EquipGhost_Ret to the player data pool's EquipGhostData, which fills itself from it.
 */
using Shark;

/// <summary>
/// The equipment spirits' levels.
/// </summary>
public class GC_EquipGhost_RetHandler
{
    public static void Execute(object msg)
    {
        GC_EquipGhost_Ret vMsg = msg as GC_EquipGhost_Ret;
        // Null, or a message of any other type, is ignored.
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.EquipGhostData.FillEquipGhostData(vMsg);
    }
}
