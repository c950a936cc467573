public enum EnumDestinyBaseClass
{
    NatalChart = 0,
}
