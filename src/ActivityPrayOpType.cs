/// <summary>
/// Four ActivityPrayOpType values numbered 0 to 3, EOT_Sync first.
/// </summary>
public enum ActivityPrayOpType
{
    EOT_Sync = 0,
    EOT_One,
    EOT_Ten,
    EOT_BuyGift,
}
