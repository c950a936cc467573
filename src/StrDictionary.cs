using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Shark;

/// <summary>
/// Text from the table Tab_StrDictionary. A key is the row id, or "#{id}" as the server and some
/// callers write it; the row's text is a format string for the arguments ({0}, {1}, ...). An id
/// that the table lacks gives "#{id}", so the missing key can be seen on screen. A key that is a
/// name ("#{FTHZ_TM_001}") is a row of Tab_StrDictionaryName (name, text).
/// </summary>
public class StrDictionary
{
    public static string GetClientDictionaryString(int id, params object[] args)
    {
        Tab_StrDictionary data = DataInstance<Tab_StrDictionary>.Instance.GetDataById(id);
        if (data == null)
        {
            return "#{" + id + "}";
        }
        return Format(data.StrDictionary, args);
    }

    public static string GetClientDictionaryString(string key, params object[] args)
    {
        int id;
        if (TryGetId(key, out id))
        {
            return GetClientDictionaryString(id, args);
        }
        string text;
        if (key != null && Named().TryGetValue(key, out text))
        {
            return Format(text, args);
        }
        return Format(key, args);
    }

    private static Dictionary<string, string> m_Named;

    private static Dictionary<string, string> Named()
    {
        if (m_Named == null)
        {
            m_Named = new Dictionary<string, string>();
            string[] lines = (DataProvider.ReadTableText("Tab_StrDictionaryName") ?? "").Split('\n');
            for (int i = 1; i < lines.Length; i++)
            {
                string[] cells = lines[i].TrimEnd('\r').Split('\t');
                if (cells.Length > 1)
                {
                    m_Named["#{" + cells[0] + "}"] = cells[1];
                }
            }
        }
        return m_Named;
    }

    /// <summary>
    /// As GetClientDictionaryString, with "$N" in the text replaced by the main player's name.
    /// </summary>
    public static string GetClientDictionaryString_WithNameSex(int id, params object[] args)
    {
        return WithName(GetClientDictionaryString(id, args));
    }

    public static string GetClientDictionaryString_WithNameSex(string key, params object[] args)
    {
        return WithName(GetClientDictionaryString(key, args));
    }

    public static string GetClientString_WithNameSex(string text)
    {
        return WithName(GetServerDictionaryFormatString(text));
    }

    /// <summary>
    /// Replaces every "#{id}" in a server text by that row's text.
    /// </summary>
    public static string GetServerDictionaryFormatString(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }
        return Regex.Replace(text, @"#\{(\d+)\}", m => GetClientDictionaryString(int.Parse(m.Groups[1].Value)));
    }

    private static bool TryGetId(string key, out int id)
    {
        id = 0;
        if (key == null)
        {
            return false;
        }
        if (key.StartsWith("#{") && key.EndsWith("}"))
        {
            key = key.Substring(2, key.Length - 3);
        }
        return int.TryParse(key, out id);
    }

    private static string Format(string text, object[] args)
    {
        if (args == null || args.Length == 0 || string.IsNullOrEmpty(text))
        {
            return text;
        }
        try
        {
            return string.Format(text, args);
        }
        catch (FormatException)
        {
            return text;
        }
    }

    private static string WithName(string text)
    {
        if (string.IsNullOrEmpty(text) || !text.Contains("$N") || GameManager.gameManager == null)
        {
            return text;
        }
        return text.Replace("$N", GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.RoleName);
    }
}
