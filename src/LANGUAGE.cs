/// <summary>
/// Client languages; only Simplified Chinese is defined, as 0.
/// </summary>
public enum LANGUAGE
{
    ChineseSimplified = 0,
}
