using System;
using System.Text.RegularExpressions;
using Shark;

/// <summary>
/// Text from the table Tab_StrDictionary. A key is the row id, or "#{id}" as the server and some
/// callers write it; the row's text is a format string for the arguments ({0}, {1}, ...). An id
/// that the table lacks gives "#{id}", so the missing key can be seen on screen. A key that is a
/// name ("#{FTHZ_TM_001}") is the row of Tab_StrDictionaryName with that name.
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
        foreach (Tab_StrDictionaryName row in DataInstance<Tab_StrDictionaryName>.Instance.ListData)
        {
            if (key == "#{" + row.Name + "}")
            {
                return Format(row.StrDictionary, args);
            }
        }
        return Format(key, args);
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
