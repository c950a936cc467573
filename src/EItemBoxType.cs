/// <summary>
/// Numbers three box types: GiftBoxType_Normal 0, GiftBoxType_ShenShou 1, GiftBoxType_BenYuan 2.
/// </summary>
public enum EItemBoxType
{
    GiftBoxType_Normal = 0,
    GiftBoxType_ShenShou,
    GiftBoxType_BenYuan,
}
