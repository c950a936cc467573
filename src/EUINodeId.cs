public enum EUINodeId
{
    VIPMainPanel_PageRootNode = 0,
    Recharge_Touch,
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
