using System.Collections.Generic;

/// <summary>
/// The player's data of the new recharge activity (made anew with the player data): which of its
/// rewards (by base id) can be taken now.
/// </summary>
public class NewRechargeData
{
    public HashSet<int> CanGetRewardIds = new HashSet<int>();

    public bool NewRechargeRedPoint(int nBaseId)
    {
        return CanGetRewardIds.Contains(nBaseId);
    }
}
