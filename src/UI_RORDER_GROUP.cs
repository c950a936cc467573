/// <summary>
/// Render order groups of UI effects.
/// </summary>
public static class UI_RORDER_GROUP
{
    public const int URG_2 = 2;
    public const int URG_3 = 3;
}
