using Shark;

/// <summary>
/// Sends CG_BuyMergeGiftBox for the chosen box.
/// </summary>
public class CG_BuyMergeGiftBox_RetHandler
{
    public static void Execute(int nRetType)
    {
        CG_BuyMergeGiftBox msg = new CG_BuyMergeGiftBox();
        msg.nRetType = nRetType;
        NetworkSystem.Instance.SendMessage(msg);
    }
}
