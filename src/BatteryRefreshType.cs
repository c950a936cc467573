public enum BatteryRefreshType
{
    TIME = 0,
    BATTERYPOWER,
    BATTERYSTATE,
}
