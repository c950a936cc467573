/// <summary>
/// Holds values 0 to 3, so CommonId_16 is 0, not 16.
/// </summary>
public enum EClientConfigIds
{
    CommonId_16 = 0,
    CommonId_17,
    CommonId_18,
    CommonId_19,
}
