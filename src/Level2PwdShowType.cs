/// <summary>
/// An enum with one member, DataIDChoiceDestroy, whose value is zero.
/// </summary>
public enum Level2PwdShowType
{
    DataIDChoiceDestroy = 0,
}
