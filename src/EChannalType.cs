namespace Shark
{
    // The numbers are ours. ChatManager builds a buffer for each value from EWorld up to 18 (less
    // the private and friend-system ones); GlobeVar.ChannalColor holds one colour for 0..8, and
    // ChatTool.GetChannalColor gives the friend, system, guild and marriage notices the slots 2, 3,
    // 7 and 8. Names of one channel share its number: the MsgType the server sends, the chat room's
    // tabs (EChannalType_*) and ChatTool's labels (CHANNEL_*).
    public enum EChannalType
    {
        EWorld = 0,
        ECT_World = EWorld,
        WORLD = EWorld,
        World = EWorld,
        CHANNEL_WORLD = EWorld,
        EChannalType_World = EWorld,

        EPrivate = 1,
        Channal_Private_Chat = EPrivate,
        SingleChat = EPrivate,
        CHANNEL_PERSONAL = EPrivate,

        EFriendSys = 2,
        SYS = EFriendSys,
        System = EFriendSys,
        FriChat = EFriendSys,

        ECT_System = 3,
        SYSTEM = ECT_System,
        Channal_System = ECT_System,
        CHANNEL_SYSTEM = ECT_System,
        EChannalType_Sys = ECT_System,

        ECurrent = 4,
        CHANNEL_LOCAL = ECurrent,
        EChannalType_Current = ECurrent,

        ETeam = 5,
        CHANNEL_TEAM = ETeam,
        EChannalType_Team = ETeam,

        EShout = 6,
        Shout = EShout,
        CHANNEL_RUMOR = EShout,
        EChannalType_ShotClient = EShout,

        EGuild = 7,
        ECT_GUILD = EGuild,
        ECT_Guild = EGuild,
        CHANNEL_GUILD = EGuild,
        EChannalType_Guild = EGuild,

        ECT_Message = 8,
        Message = ECT_Message,
        CHANNEL_RUMOR_1 = ECT_Message,
        EChannalType_Group = ECT_Message,

        EShenJiTu = 9,
        EChannalType_KuaFu = EShenJiTu,

        ECrossMsg = 10,
        EChannalType_ShenYu = ECrossMsg,

        ECrossTeamMsg = 11,
        EChannalType_ShenYu_BingYing = ECrossTeamMsg,

        EChannalType_ZuDui = 12,

        // No buffer from here on.
        EChannalType_All = 18,
        None,
        ECT_Nil,
        ECT_Native,
        ECT_NotifyZoneChange,
        ECT_FRIEND,
        FRIEND = ECT_FRIEND,
        ECT_COMMON,
        TeamOrFriend,
        ECT_GCLOBAL,
        EChannalType_Greeting,
        GmAnnouncement,
        CHANNEL_MARRY,
        CHANNEL_GUILD_ENROLL,
        CHANNEL_GUILD_SET_PRESIDENT,
        CHANNEL_APPLY_FRIEND,
        CHANNEL_APPLY_FRIEND_1,
        CHANNEL_DEPSOIT,
        CHANNEL_COUNTRY,
        CHANNEL_SYSTEM_1,
        CHANNEL_DEFAULT,
        CHANNEL_SHORTCUT,
    }
}
