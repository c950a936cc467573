/// <summary>
/// Sound ids (Tab_Sounds) of the common UI sounds the player detail panel plays: the button
/// click, and the focus/selection sound played when an action is refused.
/// </summary>
public static class EUISound
{
    public const int ECommon_button04 = 22021;
    public const int ECommon_FOCUS = 22003;
}
