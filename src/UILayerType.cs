/// <summary>
/// UI layers an effect goes to.
/// </summary>
public static class UILayerType
{
    public const int UILayer0 = 0;
}
