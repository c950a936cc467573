/// <summary>
/// The VIP window's pages (VIPMainPanel, a PopUIControl): page N is the sub-panel
/// VIPMainPanel_PageRootNode + N, shown by the N-th tab. The base is a number we chose, whose
/// thirteen ids (3300..3312) no other window uses.
/// </summary>
public enum EUINodeId
{
    VIPMainPanel_PageRootNode = 3300,
    Recharge_Touch = 1,
    TianYuRecharge_PageRootNode,
    RMBGift_Panel,
    RechargeGift_CompentList,
    YuanBaoInvest_Touch,
    YueKa_Touch,
    BOSSInvest_PageRootNode,
    VipPanel_CompentList,
    VIPInvest_Touch,
    YuanBaoInvestPlus_Tap,
    GiftPrivilegePanel_PageRootNode,
    RealPayInvestPanel_RootNode,
}
