/// <summary>
/// The game's log: debug, warning and error lines go to the engine's log (Debug). Arguments,
/// when given, fill the message's {0}, {1}, ... places.
/// </summary>
public class LogModule
{
    private static string Format(string msg, object[] args)
    {
        if (args == null || args.Length == 0 || msg == null)
        {
            return msg;
        }
        try
        {
            return string.Format(msg, args);
        }
        catch (System.FormatException)
        {
            return msg;
        }
    }

    public static void DebugLog(string msg, params object[] args)
    {
        UnityEngine.Debug.Log(Format(msg, args));
    }

    /// <summary>A value logged as it prints (a number, an id).</summary>
    public static void DebugLog(object value)
    {
        UnityEngine.Debug.Log(value);
    }

    public static void WarningLog(string msg, params object[] args)
    {
        UnityEngine.Debug.LogWarning(Format(msg, args));
    }

    public static void ErrorLog(string msg, params object[] args)
    {
        UnityEngine.Debug.LogError(Format(msg, args));
    }
}
