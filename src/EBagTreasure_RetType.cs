/// <summary>
/// Numbers five result codes, from ERetType_Empty at 0 to ERetType_PackIsFull at 4.
/// </summary>
public enum EBagTreasure_RetType
{
    ERetType_Empty = 0,
    ERetType_OpenSuccess,
    ERetType_MissCondition,
    ERetType_OpenMore,
    ERetType_PackIsFull,
}
