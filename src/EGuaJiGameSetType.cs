/// <summary>
/// Numbers thirteen settings consecutively: EGuaJiGameSetType_FaBao is 0, EGST_MUSTAUTO 10, Hp 11
/// and BEGIN_TIME_RELIVE 12.
/// </summary>
public enum EGuaJiGameSetType
{
    EGuaJiGameSetType_FaBao = 0,
    EGuaJiGameSetType_Monster,
    EGuaJiGameSetType_Equip,
    EGuaJiGameSetType_Drug,
    EGuaJiGameSetType_Other,
    EGuaJiGameSetType_DropItem,
    EGuaJiGameSetType_Buy,
    EGuaJiGameSetType_Sale,
    EGuaJiGameSetType_Swallow,
    EGuaJiGameSetType_Relive,
    EGST_MUSTAUTO,
    Hp,
    BEGIN_TIME_RELIVE,
}
