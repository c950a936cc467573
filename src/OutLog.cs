using UnityEngine;

/// <summary>
/// Log lines kept outside the formal build: with IsEnable off (the formal build) they are dropped.
/// </summary>
public class OutLog
{
    public static bool IsEnable = true;

    public static void Log(int nTag, params object[] args)
    {
        if (IsEnable)
        {
            Debug.Log("[" + nTag + "] " + (args == null ? "" : string.Join(" ", args)));
        }
    }
}
