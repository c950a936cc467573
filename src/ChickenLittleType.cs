/// <summary>
/// ChickenLittleType enum with the single value Type_New, equal to zero.
/// </summary>
public enum ChickenLittleType
{
    Type_New = 0,
}
