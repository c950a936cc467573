/// <summary>
/// Kinds of gift: the level-up gift is 0 and CARD is 1.
/// </summary>
public enum GiftType
{
    eGT_LevelUpGift = 0,
    CARD,
}
