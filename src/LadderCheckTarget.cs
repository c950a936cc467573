/// <summary>
/// Targets of a ladder check; only ProInfo is defined, as 0.
/// </summary>
public enum LadderCheckTarget
{
    ProInfo = 0,
}
