/// <summary>
/// Scene class types (Tab_SceneClass.Type). 0 is an ordinary map.
/// </summary>
public enum SceneClassType
{
    CopyScene_WorldBossInstance = 8,
    CopyScene_OtherWorld = 9,
    CopyScene_OtherWorldCrossServer3V3 = 10,
}
