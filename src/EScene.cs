/// <summary>
/// Numbers three levels: SceneLow 0, SceneMiddle 1, SceneHigh 2.
/// </summary>
public enum EScene
{
    SceneLow = 0,
    SceneMiddle,
    SceneHigh,
}
