using System.Collections.Generic;

/// <summary>
/// The real-pay total recharge activity: which of its rewards (by base id) can be taken now.
/// </summary>
public class RealPayTotalRechargeData
{
    public HashSet<int> CanGetRewardIds = new HashSet<int>();

    public bool RealPayTotalRechargeRedPoint(int nBaseId)
    {
        return CanGetRewardIds.Contains(nBaseId);
    }
}
