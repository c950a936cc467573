/// <summary>
/// Hot keys of the windows that have one.
/// </summary>
public enum UIHotKey
{
    WordBossHome = 800,
}
