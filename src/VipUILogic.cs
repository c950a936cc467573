using UnityEngine;

/// <summary>
/// The VIP page (VIPMainPanel's VIP tab and window 877): the VIP page logic of
/// SVIPLogic (the VIP levels, their gifts and the gift buy); jumpTargetVipLv is the VIP level the
/// page opens at (set before opening).
/// </summary>
public class VipUILogic : SVIPLogic
{
    public static int jumpTargetVipLv = -1;
}
