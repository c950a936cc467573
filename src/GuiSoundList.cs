/// <summary>
/// Ids of interface sounds played through SoundManager.PlaySoundEffect.
/// </summary>
public enum GuiSoundList
{
    GUSHEN_TAB = 101,
}
