/// <summary>
/// Numbers five trigger types from ETriggerPlayerLevelUp at 0 to Everyday at 4.
/// </summary>
public enum ETriggerType
{
    ETriggerPlayerLevelUp = 0,
    EDayTime,
    EWeekTime,
    ETime,
    Everyday,
}
