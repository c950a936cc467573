/// <summary>
/// AskType_Recovery is 0, which is the default value, and AskType_Scene is 1.
/// </summary>
public enum JuHunCopySceneAskType
{
    AskType_Recovery = 0,
    AskType_Scene,
}
