/// <summary>
/// Sound ids (Tab_Sounds) of the pet evolve panel's clicks.
/// </summary>
public static class SE
{
    public const int UISE_ClickButton = 22021;
    public const int UISE_ClickFade1 = 22003;
    public const int UISE_ClickBugle = 22001;
}
