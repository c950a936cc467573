public enum EnumMaiDianSystem
{
    LingYu = 0,
}
