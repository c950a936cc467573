/// <summary>
/// Scene class ids (Tab_SceneClass) the client names. 1 is the town.
/// </summary>
public enum Scene
{
    MainCity = 1,
}
