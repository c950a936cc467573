/// <summary>
/// Numbers three types: eSystemMessage 0, eEnterScene 1, eGuildBattle 2.
/// </summary>
public enum ETipsType
{
    eSystemMessage = 0,
    eEnterScene,
    eGuildBattle,
}
