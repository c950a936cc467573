namespace Shark
{
    /// <summary>
    /// Sound ids (Tab_Sounds) the client plays for its own UI actions: 22001 opens a system window,
    /// 22002 closes one, 22003 selects a tab or category (the numbers the other screens pass to
    /// PlaySoundEffect directly).
    /// </summary>
    public enum EClientAudioEffect
    {
        EQUIP_DUYU_OPEN = 22001,
        CLOSE_WINDOW_OPEN_SYS = 22002,
        TAG_SWITCH = 22003,
    }
}
