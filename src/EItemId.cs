/// <summary>Item ids the client treats specially.</summary>
public enum EItemId
{
    /// <summary>The offline-hang (OC) time cards.</summary>
    OC = 10010001,
    OC_2 = 10010002,
    OC_3 = 10010003,
    ITEMID_SIXINQIANGJI = 10020001,
    ITEMID_TIANQIANZHU = 10020002,
}
