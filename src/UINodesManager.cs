/// <summary>
/// UI ids (UIInfo) of the VIP windows.
/// </summary>
public static class UINodesManager
{
    public const int VIPMainPanel = UIInfo.VIPMainPanel;
}
