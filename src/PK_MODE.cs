/// <summary>
/// PK modes sent in CG_ChangePkModel. Each is the mask Reputation tests (1 same guild, 2 same
/// team, 4 always set): peace never matches, force spares guild and team, camp spares the guild,
/// all matches everyone.
/// </summary>
public enum PK_MODE
{
    PKMODE_PEACE = 0,
    PKMODE_FORCE = 4,
    PKMODE_CAMP = 6,
    PKMODE_ALL = 7,
}
