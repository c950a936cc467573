/// <summary>
/// Function-open flags; only Activitybroadcast, value 0, is defined.
/// </summary>
public enum FunctionOpenFlag
{
    Activitybroadcast = 0,
}
