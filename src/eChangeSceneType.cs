/// <summary>
/// Scene change types; only HelpPath, value 0, is defined.
/// </summary>
public enum eChangeSceneType
{
    ChangeSceneType_HelpPath = 0,
}
