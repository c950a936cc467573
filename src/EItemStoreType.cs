/// <summary>
/// Defines two store types: ItemStoreType_GuildGiftGot 0 and EItemStoreType_GuildWin 1.
/// </summary>
public enum EItemStoreType
{
    ItemStoreType_GuildGiftGot = 0,
    EItemStoreType_GuildWin,
}
