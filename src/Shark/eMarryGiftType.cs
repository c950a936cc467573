namespace Shark
{
    /// <summary>
    /// GC_BuyOrSignMarryGift_Ret.type values, as GC_BuyOrSignMarryGift_RetHandler tells them apart.
    /// No table of these ships with the code, so the numbers are ours; the game server stand-in
    /// uses this enum.
    /// </summary>
    public enum eMarryGiftType
    {
        MarryGiftType_Buy = 0,
        MarryGiftType_HaveReceive,
        MarryGiftType_HaveSign,
        MarryGiftType_PartnerBuy,
        MarryGiftType_PartnerHaveReceive,
        MarryGiftType_PartnerGiveBack,
    }
}
