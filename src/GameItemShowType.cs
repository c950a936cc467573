/// <summary>
/// Holds a single member, RaidPanel_UI, valued 0.
/// </summary>
public enum GameItemShowType
{
    RaidPanel_UI = 0,
}
