/// <summary>
/// Defines one tip, ID_BOSS_CANCEL_ATTENTION_OK, explicitly set to zero.
/// </summary>
public enum E_BossTip
{
    ID_BOSS_CANCEL_ATTENTION_OK = 0,
}
