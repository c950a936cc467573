/// <summary>
/// Defines one target, TeamTarget_World, explicitly set to zero.
/// </summary>
public enum ETeamTarget
{
    TeamTarget_World = 0,
}
