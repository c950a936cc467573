/// <summary>
/// Scene class types (Tab_SceneClass.Type). 0 is an ordinary map.
/// </summary>
public enum SceneType
{
    BattleArea = 3,
    FIRST_PASS_COPY = 4,
    GUILD_SCENE = 5,
}
