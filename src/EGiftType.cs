/// <summary>
/// Numbers five gift types from RandomOne at 0 to Custom at 4.
/// </summary>
public enum EGiftType
{
    RandomOne = 0,
    SpecifyRebate,
    RandomList,
    SpecifyOne,
    Custom,
}
