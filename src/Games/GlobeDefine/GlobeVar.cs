namespace Games.GlobeDefine
{
    /// <summary>
    /// Global values of the client. The colour lists hold client dictionary ids (Tab_StrDictionary)
    /// whose text is an NGUI colour ("ff0000"); ColorManager.InitColor turns each into a "[ff0000]"
    /// tag, one slot a list entry. The colour strings sit in the 37xx block of the dictionary.
    /// </summary>
    public class GlobeVar
    {
        // True until the game has been set up once (GameManager.InitGame checks it).
        public static bool s_FirstInitGame = true;

        // By item quality: 0 grey, 1 green, 2 blue, 3 purple, 4 orange, 5 red.
        public static readonly int[] ItemQualityColor = { 3701, 3702, 3703, 3704, 3705, 3706 };
        // The same qualities as shown in chat.
        public static readonly int[] ChatItemQualityColor = { 3734, 3735, 3736, 3737, 3738, 3739 };
        // 0 enough money, 1 not enough.
        public static readonly int[] UINeedGoldColor = { 3714, 3715 };
        // 0 enough items, 1 not enough.
        public static readonly int[] UIItemNumColor = { 3716, 3717 };
        public static readonly int[] ChatURLColor = { 3721, 3723 };
        public static readonly int[] UITextColor = { 3724, 3725, 3726, 3727 };
        // One a chat channel (EChannalType as int, up to 8), then the same channels' second style.
        public static readonly int[] ChannalColor = { 3740, 3741, 3742, 3743, 3744, 3745, 3746, 3747, 3748,
                                                      3749, 3750, 3751, 3752, 3753, 3754, 3755, 3756 };
        // 0 others' names, 1 friend chat left / GM, 2 friend chat right.
        public static readonly int[] ChatNameColor = { 3728, 3729, 3730 };
        // The two camps of a guild battle.
        public static readonly int[] GuildBattleCampColor = { 3731, 3732 };
    }
}
