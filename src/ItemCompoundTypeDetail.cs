/// <summary>
/// Compound types by hundred (a compound row's Type / 100).
/// </summary>
public enum ItemCompoundTypeDetail
{
    SpecialType = 12,
}
