/// <summary>
/// Defines two returns: ESQRZOR_Success is 0 and ESQRZOR_Failure is 1.
/// </summary>
public enum EShenQiRenZhuOperReturn
{
    ESQRZOR_Success = 0,
    ESQRZOR_Failure,
}
