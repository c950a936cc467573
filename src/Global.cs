namespace Common
{
    /// <summary>
    /// Scene class ids (Tab_SceneClass) that the client checks by name: the login scene and the
    /// main city, which is the first row of Tab_SceneClass.
    /// </summary>
    public static class Global
    {
        public const int SCENE_LOGIN = (int)Games.GlobeDefine.GameDefine_Globe.SCENE_DEFINE.SCENE_LOGIN;
        public const int SCENE_MAINCITY = 1;
    }
}
