/// <summary>A character's combat state, as the server broadcasts it (BCAttrMsg.CombatState).</summary>
public enum ECombatState
{
    None = -1,
    Peace = 0,
    Combat = 1,
    Team = 2,
    THight = 3,
}
