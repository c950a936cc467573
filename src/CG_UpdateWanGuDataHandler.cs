using Shark;

/// <summary>
/// Asks the server for the wangu data (CG_UpdateWanGuData).
/// </summary>
public class CG_UpdateWanGuDataHandler
{
    public static void Execute()
    {
        CG_UpdateWanGuData msg = new CG_UpdateWanGuData();
        NetworkSystem.Instance.SendMessage(msg);
    }
}
