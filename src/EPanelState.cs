/// <summary>
/// EPanelState: numbers the code passes where a plain int is expected.
/// </summary>
public static class EPanelState
{
    public const int mainpanel = 0;
}
