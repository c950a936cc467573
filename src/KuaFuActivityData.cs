/// <summary>
/// The cross-server activity the player is in (KuaFuActivityId, 1 is the "chicken" battle):
/// the player's identity in it, when it ends and when the energy mushrooms started (ms).
/// </summary>
public class KuaFuActivityData
{
    public int KuaFuActivityId = -1;
    public int CurPlayerIdentity = -1;
    public long EndTime = 0;
    public long StartEnergyMushroomTime = 0;

    public void CleanUp()
    {
        KuaFuActivityId = -1;
        CurPlayerIdentity = -1;
        EndTime = 0;
        StartEnergyMushroomTime = 0;
    }
}
