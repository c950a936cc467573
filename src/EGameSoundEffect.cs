/// <summary>
/// Defines one sound effect, GeneralButton, explicitly set to zero.
/// </summary>
public enum EGameSoundEffect
{
    GeneralButton = 0,
}
