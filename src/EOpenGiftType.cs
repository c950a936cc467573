/// <summary>How a gift item opens (the common item table's UseParam for the OpenGift use logic).</summary>
public enum EOpenGiftType
{
    EOGT_SHOP = 1,
    EOGT_SELECTION = 2,
    EOGT_DROP = 3,
}
