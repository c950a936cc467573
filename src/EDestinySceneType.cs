/// <summary>
/// Defines one scene type, Boss, explicitly set to zero.
/// </summary>
public enum EDestinySceneType
{
    Boss = 0,
}
