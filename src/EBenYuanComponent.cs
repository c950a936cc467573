/// <summary>
/// The BenYuan equip slots: values 1 to 7 are the slots (slot index j is value j + 1), 0 is none.
/// </summary>
public enum EBenYuanComponent
{
    EBYC_NULL = 0,
    EBYC_1 = 1,
    EBYC_2 = 2,
    EBYC_3 = 3,
    EBYC_4 = 4,
    EBYC_5 = 5,
    EBYC_6 = 6,
    EBYC_7 = 7,
    EBYC_MAX = 8,
}
