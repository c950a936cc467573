/// <summary>
/// Loads ahead the scenes that functions switch to; ChangeSceneFuncType names the function a
/// scene load is for.
/// </summary>
public class ScenePreLoaderManager
{
    public enum ChangeSceneFuncType
    {
        ZhanJia = 1,
    }
}
