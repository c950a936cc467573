/// <summary>
/// Defines two returns: ESQRZIR_Success is 0 and ESQRZIR_Failure is 1.
/// </summary>
public enum EShenQiRenZhuInfoReturn
{
    ESQRZIR_Success = 0,
    ESQRZIR_Failure,
}
