/// <summary>
/// Numbers three time types: DayList 0, TimeList 1, ForeverOpen 2.
/// </summary>
public enum E_ActivityOpenTimeType
{
    DayList = 0,
    TimeList,
    ForeverOpen,
}
