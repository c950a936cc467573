using UnityEngine;

/// <summary>
/// The device's battery: level from 0 to 1 and charging state (BatteryStatus as a number).
/// </summary>
public class PhoneInfoLogicHelper
{
    public float GetiOSBatteryLevel()
    {
        return SystemInfo.batteryLevel;
    }

    public int GetiOSBatteryState()
    {
        return (int)SystemInfo.batteryStatus;
    }
}
