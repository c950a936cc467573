public enum ActivityBaseId
{
    Seal = 0,
}
