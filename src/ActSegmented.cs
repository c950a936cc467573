namespace Shark
{
    /// <summary>
    /// Segmented activities (Tab_SYHXianYuShengHuiAward.XianYuId): the daily recharge, the default
    /// of ServerConfig.DailyRechargeActType until the server's config names another.
    /// </summary>
    public enum ActSegmented
    {
        ActSegmented_DailyRecharge = 1,
    }
}
