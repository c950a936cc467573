/// <summary>
/// Defines one sound, ESound_OpenUIEff, explicitly set to zero.
/// </summary>
public enum ESound
{
    ESound_OpenUIEff = 0,
}
