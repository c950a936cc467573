using Shark;

/// <summary>
/// The experience ball state pushed at login.
/// </summary>
public class GC_LoginPushExpGlobeHandler
{
    public static void Execute(object msg)
    {
        GC_LoginPushExpGlobe vMsg = msg as GC_LoginPushExpGlobe;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.FindExpBallData.UpdateExpBallData(vMsg);
    }
}
