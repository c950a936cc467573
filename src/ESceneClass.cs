/// <summary>
/// Defines one class, ESCENCE_COPY_NEW, explicitly set to zero.
/// </summary>
public enum ESceneClass
{
    ESCENCE_COPY_NEW = 0,
}
