/// <summary>
/// Defines one state, EWGGS_Invite, explicitly set to zero.
/// </summary>
public enum EWanGuGiftState
{
    EWGGS_Invite = 0,
}
