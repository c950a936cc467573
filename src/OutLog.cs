using UnityEngine;

/// <summary>
/// Log lines kept outside the formal build: with IsEnable off (the formal build) they are dropped.
/// </summary>
public class OutLog
{
    public static bool IsEnable = true;

    public static void Log(int nTag, string msg)
    {
        if (IsEnable)
        {
            Debug.Log("[" + nTag + "] " + msg);
        }
    }
}
