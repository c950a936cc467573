using UnityEngine;

/// <summary>
/// Start-up statistics of the main layer. DeviceActivationMonitor records the furthest start step
/// this device has reached (kept in the player's settings, so a step is reported once per device);
/// BingoReportLog writes a report line to the log.
/// </summary>
public static class GameStatics
{
    public static void DeviceActivationMonitor(int nStep)
    {
        if (nStep <= GfxPlayerPrefsData.DeviceActivationStep)
        {
            return;
        }
        GfxPlayerPrefsData.DeviceActivationStep = nStep;
        Debug.Log(string.Format("DeviceActivation step {0}", nStep));
    }

    public static void BingoReportLog(string strLog)
    {
        Debug.Log("[Report] " + strLog);
    }
}
