/// <summary>
/// Holds Condition1 to Condition3 as the values 0, 1 and 2.
/// </summary>
public enum ECondition
{
    Condition1 = 0,
    Condition2,
    Condition3,
}
