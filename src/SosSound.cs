/// <summary>
/// Sound ids (Tab_Sounds) of the LongHun screen.
/// </summary>
public static class SosSound
{
    public static class SoundID
    {
        public const int UIBtn = 22021;
        public const int UIOpen = 22001;
    }
}
