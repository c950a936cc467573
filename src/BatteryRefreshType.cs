/// <summary>
/// BatteryRefreshType: numbers the code passes where a plain int is expected.
/// </summary>
public static class BatteryRefreshType
{
    public const int TIME = 0;
    public const int BATTERYPOWER = 1;
    public const int BATTERYSTATE = 2;
}
