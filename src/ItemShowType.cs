/// <summary>
/// ItemShowType: numbers the code passes where a plain EItemShowType is expected.
/// </summary>
public static class ItemShowType
{
    /// <summary>
    /// The constants run from 0 to 18 in order, so each value equals its position in the list. A C#
    /// enum cast accepts any int, so the compiler does not check that EItemShowType defines a
    /// member with that value.
    /// </summary>
    public const Shark.EItemShowType GiftList = (Shark.EItemShowType)0;
    public const Shark.EItemShowType ITEMSHOWTYPE_CARD_XUNBAO_SHOW_SHOP = (Shark.EItemShowType)1;
    public const Shark.EItemShowType FusionDetail = (Shark.EItemShowType)2;
    public const Shark.EItemShowType BW_ITEMSHOW_TYPE_ICON = (Shark.EItemShowType)3;
    public const Shark.EItemShowType BW_ITEMSHOW_TYPE_COUNT = (Shark.EItemShowType)4;
    public const Shark.EItemShowType BW_ITEMSHOW_TYPE_GET_PATH = (Shark.EItemShowType)5;
    public const Shark.EItemShowType BW_ITEMSHOW_TYPE_LEVEL = (Shark.EItemShowType)6;
    public const Shark.EItemShowType HalfRightTitle = (Shark.EItemShowType)7;
    public const Shark.EItemShowType RewardItem = (Shark.EItemShowType)8;
    public const Shark.EItemShowType GUILD_BOSS = (Shark.EItemShowType)9;
    public const Shark.EItemShowType GUILD_BOSS_REWARD = (Shark.EItemShowType)10;
    public const Shark.EItemShowType GuildWarehouse = (Shark.EItemShowType)11;
    public const Shark.EItemShowType ISE_SOULSTONE = (Shark.EItemShowType)12;
    public const Shark.EItemShowType BW_ITEMSHOW_TYPE_QUALITY = (Shark.EItemShowType)13;
    public const Shark.EItemShowType BlackCardTaskAward = (Shark.EItemShowType)14;
    public const Shark.EItemShowType UISwallow = (Shark.EItemShowType)15;
    public const Shark.EItemShowType ItemShowType_VipLuxuryGifts = (Shark.EItemShowType)16;
    public const Shark.EItemShowType ShopIndex = (Shark.EItemShowType)17;
    /// <summary>
    /// Add new constants as plain casts in the same way; they are compile-time constants and are
    /// copied into every caller.
    /// </summary>
    public const Shark.EItemShowType ShopConsume = (Shark.EItemShowType)18;
}
