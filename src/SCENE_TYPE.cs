/// <summary>
/// Scene class types (Tab_SceneClass.Type). 0 is an ordinary map.
/// </summary>
public enum SCENE_TYPE
{
    SCENE_TYPE_CUBE_COPY_SCENE = 7,
}
