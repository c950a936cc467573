public enum CardIconType
{
    CT_Normal = 0,
}
