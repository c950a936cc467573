/// <summary>
/// BatteryState enum with one value, CHARGING, numbered zero.
/// </summary>
public enum BatteryState
{
    CHARGING = 0,
}
