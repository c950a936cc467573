/// <summary>
/// The client's language. mCurLang is the language in use (simplified Chinese unless set
/// otherwise); the update screen picks the Chinese textures and text layout from it.
/// </summary>
public class LanguageMgr
{
    public static LANGUAGE mCurLang = LANGUAGE.ChineseSimplified;
}
