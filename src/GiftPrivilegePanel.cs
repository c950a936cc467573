/// <summary>
/// The privilege gift page of the VIP window (VIPMainPanel's GiftPrivilegePanel_PageRootNode). It
/// has no row, so it never opens: only what the VIP window calls is kept.
/// </summary>
public class GiftPrivilegePanel : ComponentBase
{
    public void ForceInit()
    {
    }
}
