namespace Games.GlobeDefine
{
    /// <summary>
    /// The game's global definitions: the object, animation, scene and UI-tab kinds the client
    /// code switches on. Tab enums count from 0 in the order the panels show their tabs, with
    /// InvalidTab (-1) for "no tab"; an int cast into them is a tab index.
    /// </summary>
    public class GameDefine_Globe
    {
        public enum OBJ_TYPE
        {
            OBJ_NONE = -1,
            OBJ = 0,
            OBJ_CHARACTER,
            OBJ_NPC,
            OBJ_MAIN_PLAYER,
            OBJ_OTHER_PLAYER,
            OBJ_FELLOW,
            OBJ_SElECTROLE,
        }

        public enum OBJ_ANIMSTATE
        {
            STATE_INVAILD = -1,
            STATE_NULL = 0,
            STATE_NORMOR,
            STATE_WALK,
            STATE_USESKILL,
            STATE_STUN,
            STATE_DEATH,
            STATE_CORPSE,
            STATE_ATTACKFLY,
            STATE_ATTACKFLY_DEAD,
            STATE_BLOODAWAKE,
            STATE_FLY_TOCLOUD,
            State_Jump,
            STATE_OTHER,
        }

        public enum FLY_STATE
        {
            STATE_IDLE = 0,
            STATE_MOVE,
        }

        public enum SEX_TYPE
        {
            TYPE_MALE = 0,
            TYPE_FEMALE = 1,
        }

        /// <summary>Scene class ids (Tab_SceneClass) the client names directly.</summary>
        public enum SCENE_DEFINE
        {
            SCENE_LOGIN = 0,
            SD_AOYUN = 2,
            SD_BINGPOYUAN = 3,
        }

        public enum SCENE_TYPE
        {
            SCENETYPE_CLIENT = -1,
            SCENETYPE_NORMAL = 0,
            SCENETYPE_COPYSCENE = 1,
        }

        public enum SceneType
        {
            NULL_SCENE = 0,
            GUILD_LEAGUE_SCENE,
        }

        public enum NPCForceType
        {
            NPC_FORCE_1 = 1,
            NPC_FORCE_2 = 2,
            NPC_FORCE_PK = 3,
        }

        /// <summary>Bits of the mask that hides kinds of scene objects.</summary>
        public enum HideMask
        {
            None = 0,
            MainPlayer = 1 << 0,
            OtherPlayer = 1 << 1,
            NPC = 1 << 2,
            NameBoard = 1 << 3,
            WarPet = 1 << 4,
            ShouHu = 1 << 5,
            StarSoul = 1 << 6,
        }

        public enum SOUND_ID
        {
            BTN = 1,
            BTN_OPEN,
            BTN_CLOSE,
            SLIDER,
        }

        public enum DAMAGEBOARD_TYPE
        {
            SKILL_UPGRADE = 0,
            SKILL_DEBUFF,
        }

        public enum EFakeObjType
        {
            MainPlayer = 0,
            OtherPlayer,
            OfflinePlayer,
            GuildLeader,
            KingNpc,
            MarryModel,
        }

        public enum ENameBoardType
        {
            MainPlayer = 0,
            OtherPlayer,
            TeamMember,
            Killer,
            Villain,
        }

        public enum MemberState
        {
            NoMember = 0,
            SameScene,
            OtherScene,
        }

        public enum EGuideActiveType
        {
            GuideActive_Level = 0,
            GuideActive_Fuction,
        }

        public enum EItemShowType
        {
            Normal = 0,
            PetInfo,
        }

        public enum EAuctionItemType
        {
            Item = 0,
            Equip,
        }

        public enum AttrLessCopySceneType
        {
            Artifact = 0,
        }

        public enum PopAnimationGroupID
        {
            S2_BottomLeftHide = 0,
        }

        /// <summary>Tabs of the treasure hunt panel: the tab pages are named 1 and 2.</summary>
        public enum EAcTreasureHuntType
        {
            Invalid = 0,
            Hunt = 1,
            Exchange = 2,
        }

        public enum MainProperUITabType
        {
            InvalidTab = -1,
            MainPropertyTab = 0,
            TitleTab,
            AchievementTab,
            LingBaoTab,
            JuHunTab,
        }

        public enum GuildPanelTabType
        {
            GUILD_INFO_TYPE = 1,
            GUILD_MEMBER_TYPE,
            GUILD_ACTIVE_TYPE,
            GUILD_SKILL_TYPE,
            GUILD_BLESS_TYPE,
            PLAYER_INFO_TYPE,
        }

        public enum GodEquipPanelTabType
        {
            InvalidTab = -1,
            ForgeTab = 0,
            SophisticationTab,
            ChangeTab,
            ExtendTab,
            HandMade,
        }

        public enum ShopPanelTabType
        {
            InvalidTab = -1,
            NormalTab = 0,
            JiFenTab,
        }

        // The cross-server window's tabs, in the order of its pages (WorldServerUIControlcs.InitPageOfCommond).
        public enum WorldServerUITag
        {
            XianYu = 0,
            WanMoDao,
            YiLuoZhanTelvarel,
            QingXuanBattle,
            TaiChuGuKuang,
            Notice,
            QianFaMoKu,
        }

        public enum EMergePanelTag
        {
            InvalidTab = -1,
            RechargeTag = 0,
            TotalRechargeTag,
            XianShiQiangGouTag,
            TouZiTag,
            ExpAddActTag,
            FestivalSignInTag,
        }

        public enum ENewXianYuPanelTag
        {
            InvalidTab = -1,
            AllPeopleTag = 0,
            RankTag,
            MiBaoTag,
            MiJuanTag,
            FireWorkTag,
        }

        /// <summary>
        /// The VIP window's (309) tabs, as its cached tab (cache % 10) names them: the callers that
        /// open 309 on a tab give 5 for the level-100 YuanBao investment, 6 for the month card and
        /// 8 for the VIP investment (QianKunDuoBaoUI); the rest keep their order around them.
        /// </summary>
        public enum EVIPPanelTag
        {
            InvalidTab = -1,
            VipTag = 0,
            Recharge,
            TianYuRecharge,
            RechargeGiftTag,
            GiftPrivilegeTag,
            YuanBaoInvestTag,
            YueKaTag,
            RMBGift,
            VIPInvestTag,
            YuanBaoInvestPlusTag,
            RealPayInvestTag,
            BOSSInvestTag,
        }

        public enum EXianYuPanelTag
        {
            InvalidTab = -1,
            RechargeTag = 0,
            TotalRechargeTag,
            OneRechargeTag,
            TotalConsumeTag,
            OneConsumeTag,
            XianShiQiangGouTag,
            RandomShopTag,
            StarGrainShopTag,
            LuckyRollTag,
            RollMissionTag,
            TreasurePlaceTag,
            TianXingBaoGeTag,
            CarnicalTag,
            ExpAddActTag,
            ExpAddActTag2,
            FestivalSignInTag,
            FestivalSignInTag2,
            FestivalDropTag,
            FestivalDropTag2,
            FestivalDropTag3,
            FestivalShopTag,
            FestivalShopTag2,
            FestivalShopTag3,
            FestivalMonsterTag,
        }
    }
}
