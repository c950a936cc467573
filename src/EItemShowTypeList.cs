/// <summary>
/// Defines one value, EITSL_SMDHunJiangJiBanUp, explicitly set to zero.
/// </summary>
public enum EItemShowTypeList
{
    EITSL_SMDHunJiangJiBanUp = 0,
}
