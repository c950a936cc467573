using UnityEngine;

/// <summary>
/// Logic of the VIP page; jumpTargetVipLv is the VIP level the page opens at (set before opening).
/// </summary>
public class VipUILogic : ComponentBase
{
    public static int jumpTargetVipLv = -1;
}
