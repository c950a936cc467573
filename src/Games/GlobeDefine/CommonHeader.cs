namespace Games.GlobeDefine
{
    public enum EActivityShowType
    {
        Type_Level = 0,
        Type_Realm = 1
    };

    /// <summary>
    /// Values 0 and 1 match EActivityShowType, so level and realm keep the same numbers in both
    /// enums.
    /// </summary>
    public enum EActivityJoinType
    {
        Type_Level = 0,
        Type_Realm = 1,
        Type_ChangeJob = 2,
        Type_CompleteMission = 3
    };

    public enum EActivityType
    {
        Type_UI = 0,
        Type_NPC = 1,
        Type_WeiZhenTianXia = 2,
        Type_Pvp = 3,
        Type_Guild = 4,
        Type_RiChang = 5,
        Type_GuildMission = 6,
        Type_YunGou = 7,
        Type_TreasurePlace = 8,
        Type_Ladder = 9,
        /// <summary>
        /// Type_ChiJi is 18, and the values 10 to 17 name no member.
        /// </summary>
        Type_ChiJi = 18,
        BullFight = 19,
        Palace = 20,
        /// <summary>Activity row of the sacred (JuHun) sweep; the number follows on from Palace, unverified.</summary>
        Sacred = 21,
        /// <summary>Activity row of the flash-sale direct purchase; the number follows on from Sacred, unverified.</summary>
        EActivityType_DirectBuyItem = 22,
    };

    public enum EActivityStateType
    {
        Type_CanJoin = 0,       //可以参加
        Type_Permanent = 1,     //永久开放
        Type_NoOpen = 2,        //今日未开放
        Type_Done = 3,          //今日已完成
        Type_ShowNoOpen = 4     //显示但未开放
    }

    /// <summary>
    /// The codes are sparse (1, 11–14, 22, 23, 26 and 35–37), so they cannot be walked as a dense
    /// range.
    /// </summary>
    public enum EConPurchaseType
    {
        YuanBaoBuy = 1,
        Equip1 = 11,
        Equip2 = 12,
        Equip3 = 13,
        Equip4 = 14,
        Wing = 22,
        ShenQi = 23,
        LingGen = 26,
        TelvarelPinTeHui = 35,
        XianShiTeMai = 36,
        GanEnHuiKui = 37
    }

    public enum EFakeObjActivityAvatarType
    {
        Type_MainPlayer = 0,
        Type_OtherPlayer = 1,
        Type_UIShow = 2
    }

    public enum EFriendTabType
    {
        /// <summary>
        /// -1 marks no tab, which leaves 0 for the first real tab.
        /// </summary>
        Type_InvalidTab = -1,
        FriendTab = 0,
        EmailTab = 1,
        MarryTab = 2
    }

    public enum EFuncPerUnLockType
    {
        Type_AfterMission = 0,
        Type_BeforeMission = 1
    }

    public enum ELevelMissionActivityId
    {
        Richang = 4,
        ExpCopy = 37,
        GuaJi = 41
    }

    public enum EMainChatBtnOpt
    {
        Opt_MainChatBtn = 0,
        Pot_LimitActivity = 1,
        Pot_BossFirstKill = 2,
        Pot_WorldBoos = 3,
        // The main chat button under the name CenterMarryUI gives it.
        eChat = Opt_MainChatBtn,
    }
}
