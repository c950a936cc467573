/// <summary>
/// Sound ids (Tab_Sounds), named by their row.
/// </summary>
public static class SoundId
{
    public const int Close = 22002;
    public const int Sound_ID_22003 = 22003;
    public const int Sound_ID_22021 = 22021;
}
