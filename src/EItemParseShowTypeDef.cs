public enum EItemParseShowTypeDef
{
    EIPSTD_ChatCell = 0,
}
