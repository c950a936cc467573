/// <summary>
/// EFeaturesSoundID: numbers the code passes where a plain int is expected.
/// </summary>
public static class EFeaturesSoundID
{
    public const int OtherEvent_CloseUI = 0;
    public const int ClickCancel = 1;
}
