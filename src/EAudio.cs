/// <summary>
/// Numbers three values: UIClose 0, UIButtonOpen 1, UIButtonPopup 2.
/// </summary>
public enum EAudio
{
    UIClose = 0,
    UIButtonOpen,
    UIButtonPopup,
}
