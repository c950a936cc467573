/// <summary>Client dictionary (StrDictionary) string ids the code names.</summary>
public enum DictionaryEnum
{
    EMOJI_BUY_DESC = 30010001,
    EMOJI_GEI_DESC = 30010002,
}
