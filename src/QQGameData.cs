using System.Collections.Generic;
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

    /// <summary>Ids of the DaWanKa level rewards (Tab_QQDaWanKaReward) already taken.</summary>
    public HashSet<int> TakenDaWanKaRewards = new HashSet<int>();

    /// <summary>0: the reward's level is not reached, 1: it can be taken, 2: it was taken.</summary>
    public int CheckGetDaWanKaReward(Tab_QQDaWanKaReward reward)
    {
        if (reward == null || QQDataWanKaInfo == null || QQDataWanKaInfo.Level < reward.Level)
        {
            return 0;
        }
        return TakenDaWanKaRewards.Contains(reward.Id) ? 2 : 1;
    }

    /// <summary>A reward of this DaWanKa level can be taken.</summary>
    public bool CheckDaWanKaRedPiont(int nLevel)
    {
        List<Tab_QQDaWanKaReward> rows = DataInstance<Tab_QQDaWanKaReward>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            if (rows[i].Level == nLevel && CheckGetDaWanKaReward(rows[i]) == 1)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>The yuanbao rebate of this DaWanKa level can be taken: the level is reached and it is not taken.</summary>
    public bool CheckFanLiYuanbaoCanGet(int nLevel)
    {
        return QQDataWanKaInfo != null && QQDataWanKaInfo.Level >= nLevel && nLevel >= 1 && !DiscountRewardTaken;
    }

    /// <summary>Some DaWanKa level reward can be taken.</summary>
    public bool CheckLeftRewardRedPoint()
    {
        if (HasDaWanKaReward)
        {
            return true;
        }
        List<Tab_QQDaWanKaReward> rows = DataInstance<Tab_QQDaWanKaReward>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            if (CheckGetDaWanKaReward(rows[i]) == 1)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>The game-hall (DaTing) reward or the rebate can be taken.</summary>
    public bool CheckLeftSuperRewardRedPoint()
    {
        return HasDaTingReward || CheckGetDaWanKaDiscountYuanBaoReward(null) == 1;
    }

    /// <summary>Asks the server for the player's QQ game-hall data.</summary>
    public void RequestDaWanKaInfo()
    {
        NetworkSystem.Instance.SendMessage(new CG_RequestQQGameUserInfo_Ask());
    }
}
