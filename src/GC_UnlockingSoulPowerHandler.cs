using Shark;

/// <summary>
/// The role's soul powers (at login and after an unlock): the soul power store takes them whole.
/// </summary>
public class GC_UnlockingSoulPowerHandler
{
    public static void Execute(object msg)
    {
        GC_UnlockingSoulPower data = msg as GC_UnlockingSoulPower;
        if (data == null)
            return;
        GameManager.gameManager.PlayerDataPool.SoulPowerData.SetSoulPowerData(data.SoulPowerData);
    }
}
