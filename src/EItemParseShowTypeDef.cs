/// <summary>
/// EItemParseShowTypeDef: numbers the code passes where a plain EItemShowType is expected.
/// </summary>
public static class EItemParseShowTypeDef
{
    public const Shark.EItemShowType EIPSTD_ChatCell = (Shark.EItemShowType)0;
}
