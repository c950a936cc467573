/// <summary>
/// Defines one state, Lock, explicitly set to zero.
/// </summary>
public enum ERealmPracticeBreak
{
    Lock = 0,
}
