/// <summary>
/// Defines one page type, HeadFrame, explicitly set to zero.
/// </summary>
public enum EPageType
{
    HeadFrame = 0,
}
