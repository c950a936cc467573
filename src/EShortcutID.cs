/// <summary>
/// Defines one id, eSCID_TelvarelLingSkill, explicitly set to zero.
/// </summary>
public enum EShortcutID
{
    eSCID_TelvarelLingSkill = 0,
}
