/// <summary>
/// Map constants: scene ids the client checks by name.
/// </summary>
public static class MapDefine
{
    public enum SceneId
    {
        SENCE_ID_YIMA = 2,
    }
}
