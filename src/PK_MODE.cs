/// <summary>
/// PK modes sent in CG_ChangePkModel, numbered as PvpModelUILogic.InitPkModelName shows them. Each is
/// the mask Reputation tests (1 same guild, 2 same team, 4 always set): peace never matches, force
/// spares guild and team, all spares the team; camp (16) never matches the mask.
/// </summary>
public enum PK_MODE
{
    PKMODE_PEACE = 0,
    PKMODE_FORCE = 4,
    PKMODE_CAMP = 16,
    PKMODE_ALL = 5,
}
