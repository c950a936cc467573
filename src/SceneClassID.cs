/// <summary>
/// Scene class ids (Tab_SceneClass) the client names. Scene class 100 is hide-and-seek.
/// </summary>
public static class SceneClassID
{
    public const int DuoMaoMao = 100;
}
