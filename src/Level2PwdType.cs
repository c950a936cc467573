/// <summary>
/// The second-password windows and operations; the number is sent to the server.
/// </summary>
public enum Level2PwdType
{
    Operate4PasswordAndCompareQuestion = 0,
    ClearPassword,
    ForceLock,
    Set4PasswordAndQuestion,
    Operate4PasswordAndAnswer,
    OpenDefaultPanel,
    CancelForceLock,
    LEVEL2PWD_TYPE_UI_BAG,
}
