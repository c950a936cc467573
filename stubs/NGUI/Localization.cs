// Stand-in for NGUI's Localization (not the real plug-in)
using System.Collections.Generic;
using UnityEngine;

/// Strings by key and language, read from a "Localization" text asset (CSV: a header row
/// "KEY,Language1,Language2..." then one row a key) when one is shipped.
public static class Localization
{
    static Dictionary<string, string[]> mDictionary;
    static string[] mLanguages;
    static string mLanguage;
    static int mLanguageIndex = -1;

    public static Dictionary<string, string[]> dictionary
    {
        get { Load(); return mDictionary; }
    }

    public static string[] knownLanguages
    {
        get { Load(); return mLanguages; }
    }

    public static string language
    {
        get
        {
            if (string.IsNullOrEmpty(mLanguage))
            {
                mLanguage = PlayerPrefs.GetString("Language", null);
                if (string.IsNullOrEmpty(mLanguage)) { Load(); mLanguage = mLanguages != null && mLanguages.Length > 0 ? mLanguages[0] : "English"; }
                mLanguageIndex = IndexOf(mLanguage);
            }
            return mLanguage;
        }
        set
        {
            if (mLanguage == value) return;
            mLanguage = value;
            mLanguageIndex = IndexOf(value);
            PlayerPrefs.SetString("Language", value);
        }
    }

    static int IndexOf(string lang)
    {
        Load();
        if (mLanguages == null) return -1;
        return System.Array.IndexOf(mLanguages, lang);
    }

    static void Load()
    {
        if (mDictionary != null) return;
        mDictionary = new Dictionary<string, string[]>();
        TextAsset asset = Resources.Load("Localization") as TextAsset;
        if (asset == null || string.IsNullOrEmpty(asset.text)) return;
        string[] lines = asset.text.Replace("\r", "").Split('\n');
        if (lines.Length == 0) return;
        string[] header = lines[0].Split(',');
        mLanguages = new string[header.Length - 1];
        for (int i = 1; i < header.Length; ++i) mLanguages[i - 1] = header[i].Trim();
        for (int l = 1; l < lines.Length; ++l)
        {
            if (lines[l].Length == 0) continue;
            // Each row is split on every comma, with no handling of quoted fields, so a value that
            // contains a comma is cut short here; NGUI's own CSV reader keeps a quoted comma
            // inside its value.
            string[] cols = lines[l].Split(',');
            string[] values = new string[mLanguages.Length];
            for (int i = 0; i < values.Length && i + 1 < cols.Length; ++i) values[i] = cols[i + 1];
            mDictionary[cols[0]] = values;
        }
    }

    public static bool Exists(string key)
    {
        Load();
        return mDictionary.ContainsKey(key);
    }

    /// The string for key in the current language, or the key itself when there is none.
    public static string Get(string key)
    {
        Load();
        string[] vals;
        string lang = language;
        if (mDictionary.TryGetValue(key, out vals) && mLanguageIndex >= 0 && mLanguageIndex < vals.Length && vals[mLanguageIndex] != null)
            return vals[mLanguageIndex];
        return key;
    }
}
