using Shark;

/// <summary>
/// The player's QQ game-hall data: the DaWanKa (VIP card) level and score, whether the account is
/// bound and its discount, and the rewards that can be taken.
/// </summary>
public class QQGameData
{
    public SMDQQGameData QQDataWanKaInfo = new SMDQQGameData();
    public bool Binding = false;
    public int Discount = 0;
    public bool HasDaTingReward = false;
    public bool HasDaWanKaReward = false;
    public bool DiscountRewardTaken = false;

    public void UpdateQQGameUserInfo(GC_SendQQGameUserInfo_Ret message)
    {
        QQDataWanKaInfo.Score = message.Score;
        QQDataWanKaInfo.Level = message.Level;
        Binding = message.Binding;
        Discount = message.Discount;
    }

    /// <summary>
    /// Shows the DaWanKa icon of the level (hidden below level 1).
    /// </summary>
    public void SetDaWanKaIcon(UISprite icon, SMDQQGameData info = null)
    {
        if (icon == null)
        {
            return;
        }
        SMDQQGameData data = info ?? QQDataWanKaInfo;
        bool show = data != null && data.Level >= 1;
        icon.gameObject.SetActive(show);
        if (show)
        {
            icon.spriteName = "dawanka_" + data.Level;
        }
    }

    public bool CheckQQDaTingAllRedPoint()
    {
        return HasDaTingReward;
    }

    public bool CheckDaWanKaAllRedPoint()
    {
        return HasDaWanKaReward || CheckGetDaWanKaDiscountYuanBaoReward(null) == 1;
    }

    /// <summary>
    /// 0: the discount reward is locked (no DaWanKa level), 1: it can be taken, 2: it was taken.
    /// </summary>
    public int CheckGetDaWanKaDiscountYuanBaoReward(Tab_QQDaWanKaReward reward)
    {
        if (QQDataWanKaInfo == null || QQDataWanKaInfo.Level < 1)
        {
            return 0;
        }
        return DiscountRewardTaken ? 2 : 1;
    }
}
