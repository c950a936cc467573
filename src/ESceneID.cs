/// <summary>
/// Defines one scene id, ESCENE_MENPAI, explicitly set to zero.
/// </summary>
public enum ESceneID
{
    ESCENE_MENPAI = 0,
}
