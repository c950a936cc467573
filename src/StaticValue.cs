/// <summary>
/// StrDictionary ids of common tips.
/// </summary>
public static class StaticValue
{
    public static class TabLanguage
    {
        public const int FunctionCloseTip = 4100003;
    }
}
