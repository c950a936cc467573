/// <summary>
/// The activity page of the guild window (GuildChooseTabUI, UIInfo.GuildActivityPanel 104). It has
/// no row, so it never opens: only what the guild window calls is kept.
/// </summary>
public class GuildActivityPanel : ComponentBase
{
}
