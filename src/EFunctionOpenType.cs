/// <summary>
/// Numbers thirteen open types consecutively, from EFO_BuySbBoxUI at 0 to WingSystem at 12.
/// </summary>
public enum EFunctionOpenType
{
    EFO_BuySbBoxUI = 0,
    EFO_ShenQi,
    EFO_GarmentAwaken,
    eSub_ChangeShenTong,
    eSub_ChangeShenTong1,
    eSub_XingHunSkill,
    eSub_WarPetSkill,
    StrengthenSystem,
    DrawSystem,
    BubbleResolveSystem,
    EmbedtSystem,
    GemstoneClassification,
    WingSystem,
}
