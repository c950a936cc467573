/// <summary>
/// Base of the pages of the guild window (GuildChooseTabUI): each page is a component that the
/// window creates on its tab's root and initialises with ProcessInit.
/// </summary>
public class GuildTabTypeBase : ComponentBase
{
}
