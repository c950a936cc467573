using System;

/// <summary>
/// The main layer's hook for label text by string-dictionary id; the script layer sets it once the
/// tables are loaded (HotFixStart).
/// </summary>
public class UILabelStrDicDataProvider
{
    public static Func<int, string> GetStrDictionFromHotFix;
}
