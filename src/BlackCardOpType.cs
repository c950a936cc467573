/// <summary>
/// Six BlackCardOpType values numbered 0 to 5, Sync first.
/// </summary>
public enum BlackCardOpType
{
    Sync = 0,
    Purchase,
    GetTaskRewards,
    GetFreeRewards,
    GetPaidRewards,
    GetTotalRewards,
}
