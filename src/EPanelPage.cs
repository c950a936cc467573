/// <summary>
/// Defines one page, EPage_Guild, explicitly set to zero.
/// </summary>
public enum EPanelPage
{
    EPage_Guild = 0,
}
