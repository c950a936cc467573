/// <summary>
/// Defines two flags: LGXuLingOpenFlag is 0 and MarryMissionOpenFlag is 1.
/// </summary>
public enum EFunction
{
    LGXuLingOpenFlag = 0,
    MarryMissionOpenFlag,
}
