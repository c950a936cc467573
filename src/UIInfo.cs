/*
 * Gives screens, panels, tips, head-up elements and a few camera and scene roots integer ids, as
 * compile-time constants on one class whose only other member is a nested enum of page kinds. Ids
 * mostly rise in declaration order, but many entries jump out of sequence into the 500s, 800s and
 * beyond, and the closing block starts a second run at 2000. Several names share one value, so
 * nothing reading a number back can tell those names apart. Because the members are const, each
 * reference bakes the number in at compile time, and code built against an older copy keeps the
 * old number until it is rebuilt.
 */
using UnityEngine;
using Newtonsoft.Json;

/// <summary>
/// No instance state is kept; const members are implicitly static, so callers read them as
/// UIInfo.Name without creating an object.
/// </summary>
public class UIInfo
{
	/// <summary>
	/// Ids start at 0 and climb by one through EquipSetStoneUI at 63. Zero belongs to a real entry
	/// here, so 0 cannot double as an "unset" marker for these ids.
	/// </summary>
	public const int YuanBaoShopItem = 0;
	public const int FellowHeadInfo = 1;
	public const int BackCamera = 2;
	public const int CollectItemSlider = 3;
	public const int Notice = 4;
	public const int YuanBaoShop = 5;
	public const int StoryDialogRoot = 6;
	public const int ItemTooltipsRoot = 7;
	public const int EquipTooltipsRoot = 8;
	public const int QueueWindow = 9;
	public const int ItemRemindRoot = 10;
	public const int JoyStickRoot = 11;
	public const int MiniMapRoot = 12;
	public const int SwitchUIRoot = 13;
	public const int ChatUI = 14;
	public const int ShoutMessageUI = 15;
	public const int MainPlayerPropertyRoot = 16;
	public const int SkillLevelUpRoot = 17;
	public const int ShopTabLogicRoot = 18;
	public const int ShopLogicRoot = 19;
	public const int ShopBuyBox = 20;
	public const int MoneyExchange = 21;
	public const int MoneyChangeToBind = 22;
	public const int MoneyChangeToUnBind = 23;
	//拍品商城
	public const int ShopBai = 24;
	//称号商城
	public const int ShopCheng = 25;
	//寄售商城
	public const int ShopJi = 26;
	//宠物商城
	public const int ShopChong = 27;
	/// <summary>
	/// MainCityScene further down is also 28, so a value of 28 stands for both names.
	/// </summary>
	public const int MainUI = 28;
	public const int SkillRoot = 29;
	public const int FreeViewUI = 30;
	public const int UILoginInfo = 31;
	/// <summary>
	/// LoadingUI further down shares 32 with this entry.
	/// </summary>
	public const int UILoadingInfo = 32;
	public const int PlayerHeadInfo = 33;
	public const int DropItemHeadInfo = 34;
	public const int DamageBoard = 35;
	public const int NPCHeadInfo = 36;
	public const int FlyRoot = 37;
	public const int MissionShortCut = 38;
	public const int TargetBarInfo = 39;
	public const int TargetBarInfo_Other = 40;
	public const int MiniMapPanel = 41;
	public const int PlayerInfoBoard = 42;
	public const int XingHunRoot = 43;
	public const int LevelUpLabel = 44;
	public const int CardGamePanel = 45;
	public const int RealmPanel = 46;
	public const int GMPanel = 47;
	public const int WingPanel = 48;
	public const int TattooPanel = 49;
	public const int GrainPanel = 50;
	public const int ForgePanel = 51;
	public const int BookPanel = 52;
	public const int InlayPanel = 53;
	public const int HandMadePanel = 54;
	//打造
	public const int HandMadePreLook = 55;
	public const int HandMadeLostItem = 56;
	public const int TacticsPanel = 57;
	public const int ExtPanel = 58;
	public const int TrainPanel = 59;
	public const int TrainThreePanel = 60;
	public const int ExtendPanel = 61;
	public const int ExtendItems = 62;
	public const int EquipSetStoneUI = 63;
	/// <summary>
	/// The run steps from 63 straight to 65. Numbers are assigned by hand, so a new entry must be
	/// checked against the whole class rather than given its neighbour's value plus one.
	/// </summary>
	public const int QuickCompoundPanel = 65;
	public const int NormalCompoundPanel = 66;
	/// <summary>
	/// PlayerDetail further down is also 67, and the next entry's 68 is shared with PlayerDiffch.
	/// </summary>
	public const int PlayerDetailUI = 67;
	public const int OtherPlayerInfoUI = 68;
	public const int PopTipEquipCompare = 69;
	public const int PopTipOtherEquip = 70;
	public const int MissionCompleteUI = 71;
	public const int MissionChapUI = 72;
	public const int SystemInstallUI = 73;
	public const int AutoFindWay = 74;
	public const int Relive = 75;
	public const int NpcDialog = 76;
	/// <summary>
	/// UIForm_77 further down does not share this value; it is 2256.
	/// </summary>
	public const int UIBag = 77;
	public const int PopTipItem = 78;
	public const int PopTipEquip = 79;
	public const int PopTipItemBatchUsed = 80;
	public const int UITmpBag = 81;
	/// <summary>
	/// MissionPanel further down is also 82.
	/// </summary>
	public const int MissionList = 82;
	public const int StroryDialogue = 83;
	public const int ProgressBar = 84;
	public const int ItemMission = 85;
	/// <summary>
	/// 星魂
	/// </summary>
	public const int StarSoulRoot = 86;
	public const int BodySmeltRoot = 87;
	public const int MessageBox = 88;
	public const int SevenStarUI = 89;
	public const int SelectRoleRoot = 90;
	public const int AutoEquipUI = 91;
	public const int PetUI = 92;
	public const int PopTipPetSkill = 93;
	public const int LifeSkillUI = 94;
	public const int FriendSystemUI = 95;
	public const int AddOrDelUI = 96;
	/// <summary>
	/// MailUI further down is also 97.
	/// </summary>
	public const int MailSystemUI = 97;
	public const int GuildListPanel = 98;
	public const int CreateGuildPanel = 99;
	/// <summary>
	/// GuildPanel further down is also 100, and the GuildMemberPanel value 102 below is shared by
	/// both GuildMember and GuildMemberUI.
	/// </summary>
	public const int GuildChooseTabUI = 100;
	public const int GuildInfoPanel = 101;
	public const int GuildMemberPanel = 102;
	public const int GuildWelfarePanel = 103;
	public const int GuildActivityPanel = 104;
	/// <summary>
	/// GuildMemberPopTip further down is also 105.
	/// </summary>
	public const int GuildMemberPopTipUI = 105;
	public const int GuildGroupMemberPopTipUI = 106;
	public const int AuctionUI = 107;
	public const int SaleAuctionItemUI = 108;
	public const int SaleAuctionFurlItemUI = 109;
	public const int SaleAuctionRareItemUI = 110;
	public const int SaleAuctionEquipUI = 111;
	public const int SaleAuctionRareEquipUI = 112;
	public const int SellAuctionItemUI = 113;
	public const int SellAuctionEquipUI = 114;
	public const int SellAuctionFurlItemUI = 115;
	public const int SoldOutAuctionFurlItemUI = 116;
	public const int SoldOutAuctionEquipUI = 117;
	public const int SoldOutAuctionItemUI = 118;
	public const int SoldOutAuctionRareEquipUI = 119;
	public const int SoldOutAuctionRareItemUI = 120;
	public const int BuyFurlItemUI = 121;
	public const int BuyRareItemUI = 122;
	public const int AuctionBuyTip = 123;
	/// <summary>
	/// DealRecordPanel further down is also 124.
	/// </summary>
	public const int DealRecordUI = 124;
	/// <summary>
	/// TeamRoot, TeamRootUI and TeamRootUILogic further down all equal 125 as well, giving four
	/// names for one number.
	/// </summary>
	public const int TeamUI = 125;
	/// <summary>
	/// The run skips from 125 to 127 here.
	/// </summary>
	public const int AuctionSearchUI = 127;
	public const int TowerPanel = 128;
	public const int TowerCountDownEnterPanel = 129;
	public const int TowerCopyEndPanel = 130;
	public const int UICSAwardBox = 131;
	public const int PoseUI = 132;
	public const int MenuUI = 133;
	public const int RankUI = 134;
	public const int PvPContestPanel = 135;
	public const int PvPMatchResultPanel = 136;
	public const int PvPCopyEndPanel = 137;
	public const int PuzzleRoot = 138;
	public const int StorySceneUI = 139;
	public const int TeamShipUI = 140;
	public const int LuaUI = 141;
	public const int ActivityUI = 142;
	public const int GuideRoot = 143;
	public const int PopTipActivity = 144;
	public const int LoadingEffect = 145;
	public const int HandMadeStrPreLook = 146;
	public const int RosefinchUI = 147;
	public const int PopTipStrMsg = 148;
	public const int TipPopImpact = 149;
	/// <summary>
	/// The run skips from 149 to 151; GuildDinnerUI further down is also 151.
	/// </summary>
	public const int GuildDinner = 151;
	public const int PopTipStarPicture = 152;
	public const int OperationActivityUI = 153;
	public const int PrizeDrawUI = 154;
	/// <summary>
	/// 155 is passed over between PrizeDrawUI (154) and this entry.
	/// </summary>
	public const int GuildCreatorTip = 156;
	public const int TipGetPath = 157;
	public const int FriendUI = 158;
	public const int ShopJifenUI = 159;
	public const int PopScrollableDropList = 160;
	public const int GuildManager = 161;
	public const int IntegralUI = 162;
	public const int TipIntegral = 163;
	public const int GuildTemporaryAttrPanel = 164;
	public const int TemporaryDonateTipPanel = 165;
	/// <summary>
	/// EventOthersListUI further down is defined as TipInvite rather than as a literal, so
	/// renumbering this entry renumbers that one too (both 166 now).
	/// </summary>
	public const int TipInvite = 166;
	public const int TipPkState = 167;
	public const int Waiting = 168;
	public const int GuildFormationUpgrade = 169;
	public const int GuildBattleEndUI = 170;
	public const int FittingUI = 171;
	public const int GuideGrowUp = 172;
	public const int TreasureBoxUI = 173;
	public const int GuildBattleUI = 174;
	public const int BossShutUI = 175;
	public const int VitatlyUseUI = 176;
	public const int PlacardUI = 177;
	/// <summary>
	/// 178 is passed over between PlacardUI (177) and this entry.
	/// </summary>
	public const int PveCopyEndUI = 179;
	public const int HelpTipsUI = 180;
	public const int PvPFinalUI = 181;
	public const int OpenFunctionUI = 182;
	public const int AchievementNotify = 183;
	//底层分层
	public const int BottomChatUI = 184;
	/// <summary>
	/// From 184 to 204 the ids run unbroken, one per screen area, with Bottom, Center, Left and Top
	/// prefixes naming the part of the screen.
	/// </summary>
	public const int BottomPlayerExpUI = 185;
	public const int BottomSystemNoticeUI = 186;
	public const int BottomLeftJoyStickUI = 187;
	public const int BottomLeftRideUI = 188;
	public const int BottomRightFlyUI = 189;
	public const int BottomRightSkillUI = 190;
	public const int CenterCollectItemUI = 191;
	public const int CenterCombatPowerUI = 192;
	public const int CenterEventQueueUI = 193;
	public const int CenterMessageTipUI = 194;
	public const int CenterPoseUI = 195;
	public const int CenterProgressBarUI = 196;
	public const int LeftChatRoomUI = 197;
	public const int LeftMissionShortUI = 198;
	public const int TopAutonFindWayUI = 199;
	public const int TopShouMessageUI = 200;
	public const int TopSystemShoutMessageUI = 201;
	public const int TopTargetNpcUI = 202;              // 冒气泡
	public const int TopTargetPlayerUI = 203;           // 冒气泡 
	public const int TopFrameUI = 204;
	public const int BottomLeftPhoneInfoUI = 205;
	public const int TopLeftPlayerInfoUI = 206;
	public const int TopRightMinMapUI = 207;
	public const int TopUp = 208;
	/// <summary>
	/// ActivityListTablePage further down is also 209.
	/// </summary>
	public const int WeekPlanUI = 209;
	public const int TipStoneEffect = 210;
	/// <summary>
	/// DiamondCompound and DiamondCompoundPanel further down are also 211; UIForm_211 is not, it is
	/// 2249.
	/// </summary>
	public const int DiamondCompoundUI = 211;
	public const int EquipSrouce = 212;
	public const int TipFuncPer = 213;
	public const int FindTwicePanel = 214;
	public const int BottomLeftFlyTakeOffUI = 215;
	public const int LeftNpcDialog = 216;
	/// <summary>
	/// SelectChanelPanel further down is also 217.
	/// </summary>
	public const int SelectSceneMirror = 217;
	public const int LeftPropertyChangeUI = 218;
	public const int TopTargetBossUI = 219;
	public const int GoToCopySceneUI = 220;
	public const int YingYanStart = 221;
	public const int YingYan = 222;
	public const int ActivityQuestionUI = 223;
	public const int TipCopyScene = 224;
	public const int TipMopUp = 225;
	public const int GuildWarehousePanel = 226;
	public const int GuildWarehouseDonation = 227;
	public const int TipBuyCopySceneCount = 228;
	public const int MopUpUI = 229;
	public const int ArtifactUI = 230;
	/// <summary>
	/// EnumUIInfo_DailyActivityUI further down is also 231.
	/// </summary>
	public const int WorldBossUI = 231;
	public const int WishUI = 232;
	public const int GuildWarehouseMustItem = 233;
	/// <summary>
	/// OfflineReward further down is also 234.
	/// </summary>
	public const int UIOfflineReward = 234;
	public const int TipEquip = 235;
	public const int TipEquipCompare = 236;
	public const int TipEquipTunShi = 237;
	public const int UIEquipRing = 238;
	public const int GodEngineryPanel = 239;
	public const int BossAttentionUI = 240;
	/// <summary>
	/// ExpCopySceneStageUI and ExpEndUI further down both equal 241 too.
	/// </summary>
	public const int ExpCSUI = 241;
	public const int ExpCSOptionUI = 242;
	public const int ZhuanZhiUI = 243;
	public const int ZhuanZhiTip = 244;
	/// <summary>
	/// TipStarSoulMessageLogic further down is also 245.
	/// </summary>
	public const int TipStarSoulMessage = 245;
	/// <summary>
	/// The run skips from 245 to 247.
	/// </summary>
	public const int GetArtifactUI = 247;
	public const int BossCopyScene = 248;
	public const int TipEnterCopyScene = 249;
	/// <summary>
	/// Placed between 249 and 251 but valued 500, which falls between LingGangZhiYuanUI (499) and
	/// MondayLuckDrawUI (501). The 250 gap next to it belongs to TreasureUI near the end of the
	/// numbered entries.
	/// </summary>
	public const int PurchaseAndRestitutUI = 500;

	public const int TreasureShowPanel = 251;
	public const int InBossCopyScene = 252;
	public const int CsShop = 253;
	public const int SectionRewardPanel = 254;
	public const int TipSellItem = 255;
	public const int RuneUI = 256;
	/// <summary>
	/// BloodTip further down is also 257.
	/// </summary>
	public const int BloodTips = 257;
	public const int ShouHuRenewUI = 258;
	public const int BloodShowUI = 259;
	public const int AuctionItemTip = 260;
	public const int AuctionEquipTip = 261;
	public const int CSEvaluetionUI = 262;
	public const int StarAttribute = 263;
	/// <summary>
	/// 264 is passed over between StarAttribute (263) and this entry.
	/// </summary>
	public const int baoxiangUI = 265;
	public const int TipStarSoulSkill = 266;
	/// <summary>
	/// UnLockFuWen further down is also 267.
	/// </summary>
	public const int UnLockNewFuWenPanel = 267;
	public const int RiChangReward = 268;
	public const int GuildReward = 269;
	public const int GuildBoss = 270;
	/// <summary>
	/// The run jumps from 270 to 280 here.
	/// </summary>
	public const int VipProbationPanel = 280;
	public const int TipRecharge = 281;
	public const int ShenQiRenZhu = 282;
	public const int TipRuneItem = 283;
	public const int TipSuiCong = 284;
	public const int DailySignPanel = 285;
	/// <summary>
	/// Valued 628, far from its neighbours at 285 and 287; the 286 slot belongs to FuLi, declared
	/// further down.
	/// </summary>
	public const int ShenYuServerUI = 628;
	public const int VipUI = 287;
	public const int VipActivatePanel = 288;
	/// <summary>
	/// VipRenewUI further down is also 289.
	/// </summary>
	public const int VipRenew     = 289;
	public const int BuyGiftPanel = 290;
	public const int SelectGiftPanel = 291;
	public const int TipGetSkill = 292;
	public const int NoLimitUI = 293;
	/// <summary>
	/// CodexBossEquipSelfCompare further down is also 294, and the next entry's 295 is shared with
	/// PkModeChangeUI.
	/// </summary>
	public const int TipEquipBoss = 294;
	public const int PkModeChange = 295;
	public const int TipGotoWorldBoss = 296;
	public const int BrawlCSUI = 297;
	public const int KingMoBaiUI = 298;
	public const int KingHeadInfo = 299;
	public const int DanMuUI = 300;
	public const int MoDuoPanel = 301;
	/// <summary>
	/// RoleInfoUI further down is also 302, and the next entry's 303 is shared with ChampionAward.
	/// </summary>
	public const int KingStart = 302;
	public const int GuildBattleWSUI = 303;
	public const int GuildBless = 304;
	public const int DuihuanPanel = 305;
	public const int ShiLiZhanMapPanel = 306;
	public const int BottomMissionDesc = 307;
	public const int GuildLuckyPacket = 308;
	/// <summary>
	/// Valued 834, shared with VipLuxuryGiftsPage further down; 309, the slot between its
	/// neighbours, is VIPMainPanel.
	/// </summary>
	public const int VIPLuxuryGifts = 834;
	public const int CollectUI = 310;
	/// <summary>
	/// AchvItemClickMenu further down is also 311.
	/// </summary>
	public const int AchvItemClickMenuPanel = 311;
	public const int Acitvity = 312;
	/// <summary>
	/// Valued 841; the 313 slot here is KaiFuPaiHang, declared further down.
	/// </summary>
	public const int BaiWanJiJieUI = 841;
	public const int CopyScenEnterUI = 314;
	public const int ChangeJobSkillTip = 315;
	/// <summary>
	/// CharacteristicTips further down is also 316.
	/// </summary>
	public const int BloodZY = 316;
	public const int TipHuanYing = 317;
	/// <summary>
	/// Valued 855; the 318 slot here is PetCriticalUI (and PetCritical), declared further down.
	/// </summary>
	public const int BaiWanJiJieUI2 = 855;
	public const int FirstRecharge = 319;
	/// <summary>
	/// FirstRechargePanel further down equals this tip's 320, not FirstRecharge's 319.
	/// </summary>
	public const int FirstRechargeTip = 320;
	public const int YunGouUI = 321;
	/// <summary>
	/// 322 is passed over between YunGouUI (321) and this entry.
	/// </summary>
	public const int TipJuHun = 323;
	public const int TopAutoCombat = 324;
	public const int TipJuHunZH = 325;
	public const int TipJunSaoDang = 326;
	/// <summary>
	/// SkillUI further down is also 327.
	/// </summary>
	public const int SkillTips = 327;
	public const int ShowFunctionUI = 328;
	public const int HunGeTips = 329;
	public const int BloodCulture = 330;
	public const int TipGotoOffLineCard = 331;
	public const int SevenGiftPanel = 332;
	public const int StarSoulHeadInfo = 333;
	public const int EternalTreasure = 334;
	public const int GetNewModelUI = 335;
	public const int SpecialFittingUI = 336;
	public const int ChuJiPingBi = 337;
	public const int GaojiPingBi = 338;
	public const int CenterNpcPaoPao = 339;
	/// <summary>
	/// ActiveShop3 and ShopUI2 further down both equal 340 too.
	/// </summary>
	public const int XianYuMainPanel = 340;
	public const int ShenShouUI = 341;
	public const int FireWorksTips = 342;
	public const int RechargeAndConsume = 343;
	public const int TipPetEquip = 344;
	public const int TipPetEquipCompare = 345;
	public const int ActivityAvatarUI = 346;
	public const int LadderMatchUI = 347;
	public const int ChangeMenPaiUI = 348;
	public const int ChangeMenPaiEndUI = 349;
	public const int TipTreasurePalce = 350;
	public const int TipChangeName = 351;
	public const int TipShenShouItem = 352;
	public const int TipLadderMission = 353;
	public const int ShiLianBox = 354;
	public const int VIPExpires = 355;
	public const int LadderMainUI = 356;
	public const int LadderSmallResUI = 357;
	public const int TipShenQi = 358;
	public const int BottomPreActivityUI = 359;
	/// <summary>
	/// This value is 863, not 360. TelvarelXiXianGouUI uses 360 further down.
	/// </summary>
	public const int BaiWanHaoLiMainPanel = 863;
	public const int OppoPrivilegeUI = 361;
	public const int WorldCupMainUI = 362;
	/// <summary>
	/// WorldCupLastWeekUI further down is also 363.
	/// </summary>
	public const int WorldCupLastRound = 363;
	public const int WorldCupReward = 364;
	public const int TipExchangeItem = 365;
	public const int TipHuLing = 366;
	public const int JuLingEnter = 367;
	public const int TipBenYuanEquip = 368;
	public const int TipBenYuanEquipCompare = 369;
	public const int BenYuanMainUI = 370;
	/// <summary>
	/// BenYuanQiangHuaPanel further down is also 371, and BenYuanStepUpPanel shares 373 two lines
	/// down.
	/// </summary>
	public const int BenYuanLevelUpUI = 371;
	public const int TipBenYuanItem = 372;
	public const int BenYuanStepUpUI = 373;
	public const int TianDaoShengYuanPanel = 374;
	public const int TianDaoShengYuanRank = 375;
	public const int TianDaoShengYuanDropBox = 376;
	public const int MemoryChallengeUI = 377;
	public const int ActivityStepRewardUI = 378;
	public const int ShouHuChange = 379;
	public const int LingBaoQiLing = 380;
    public const int LingBaoLevelUp = 381;
    public const int LingBaoDecompose = 382;
	public const int TipAuctionPassword = 383;
	public const int GuildHornUI = 384;
	public const int WorldServerUI = 385;
	public const int TipWorldServer = 386;
	public const int FuLiDaTing = 387;
	public const int MarryMainUI = 388;
	/// <summary>
	/// Both AskMarriPanel and MarryConveyGiftMoney further down equal 389.
	/// </summary>
	public const int MarryAskPanel = 389;
	public const int WoMenJieHunBa = 390;
	/// <summary>
	/// DiJieYinYuanPanel further down is also 391; MarryInviteUI shares the next entry's 392.
	/// </summary>
	public const int DiJieYinYuan = 391;
	public const int MarryYuYue = 392;
	public const int YuYueChengGong = 393;
	/// <summary>
	/// MarryInvitationListUI further down is also 394, and JieChuGuanXiPanel shares the next
	/// entry's 395.
	/// </summary>
	public const int MarryYaoQing = 394;
	public const int JieChuGuanXi = 395;
	/// <summary>
	/// MarryStandUI further down is also 396, and HongNiangPanel shares the next entry's 397.
	/// </summary>
	public const int XinHunDaJi = 396;
	public const int MarryHongNiang = 397;
	/// <summary>
	/// Valued 853 among the 390s; the 398 slot here is DailyRecharge, declared further down.
	/// </summary>
	public const int ChongJiGiftMainPanel = 853;
	/// <summary>
	/// FlowerPopUp and FlowertUI further down both equal 399; UIFlowerPanel does not, it is 2248.
	/// </summary>
	public const int FlowerUI = 399;
	public const int SendFlowerRet = 400;
	public const int GetFlowerUI = 401;
	public const int CenterMarryUI = 402;
	public const int WuNvUI = 403;
	/// <summary>
	/// BinKeGuanLiPanel further down is also 404.
	/// </summary>
	public const int BinKeGuanLi = 404;
	public const int JieHunLiuCheng = 405;
	/// <summary>
	/// MarryAnniversary further down is also 406.
	/// </summary>
	public const int MarryJiNianRi = 406;
	public const int MergeUI = 407;
	public const int JieYuanMainUI = 408;
	public const int TipJieYuanTelvarelHua = 409;
	public const int TipJieYuanEquipCompare = 410;
	public const int TipJieYuanItem = 411;
	public const int JieYuanDecomposeUI = 412;
	/// <summary>
	/// JieYuanStrengthenUI further down does not share this 413; it equals JieYuanLevelUpSource,
	/// 421.
	/// </summary>
	public const int JieYuanLevelUpUI = 413;
	public const int JieYuanSuitUI = 414;
	/// <summary>
	/// JieSoulStone and JieSoulStoneUI further down both equal 415.
	/// </summary>
	public const int JieSoulPanel = 415;
    /// <summary>
    /// TipShengLingSpecialSkillItem further down is also 416, and TipShengLingSkillItem (lower-case
    /// k) shares the next entry's 417.
    /// </summary>
    public const int TipShengLingSpecialItem = 416;
    public const int TipShengLingSKillItem = 417;
    public const int ShengLingCopySceneUI = 418;
    public const int TipShengLingDropBox = 419;
	/// <summary>
	/// JieYuanAttrInfoUI further down is also 420, and JieYuanStrengthenUI shares the next entry's
	/// 421.
	/// </summary>
	public const int JieYuanAttrSource = 420;
	public const int JieYuanLevelUpSource = 421;
	/// <summary>
	/// RankUpPanel further down is also 422.
	/// </summary>
	public const int LevelSeal = 422;
	public const int ExpBlessing = 423;
	public const int SealCopyScene = 424;
	public const int SealCSUI = 425;
	public const int GroupPointHeadInfo = 426;
	public const int PeiShiUI = 427;
	public const int TempLeavePanel = 428;
	public const int NewStarSoulUI = 429;
	/// <summary>
	/// XingGeTeZhiQiangHua further down is also 430.
	/// </summary>
	public const int TeZhiQiangHuaUI = 430;
	public const int TeZhiFenJieUI = 431;
	public const int TeZhiBagUI = 432;
	public const int StarSoulRoll = 433;
	public const int TipTeZhEquip = 434;
	public const int TipTeZhiSkillItem = 435;
	public const int MingGeTips = 436;
	public const int TipTeZhiEquipCompare = 437;
	public const int TipTeZhiItem = 438;
	public const int ChiJiMainUI = 439;
	public const int TipResetZhuanTelvarel = 440;
	/// <summary>
	/// 441 is passed over between TipResetZhuanTelvarel (440) and this entry.
	/// </summary>
	public const int ChiJiEndUI = 442;
	public const int TipNewStarSoulEquip = 443;
	public const int ZhuanTelvarelBagUI = 444;
	public const int QianFaRank = 445;
	public const int KuaFuChiJi = 446;
	public const int WishPlusUI = 447;
	public const int BenYuanSellUI = 448;
	public const int ChiJiMap = 449;
	public const int ChiJiRankUI = 450;
	public const int TipEmotion = 451;
	public const int DiamondMainUI = 452;
	public const int KuaFuActivityUI = 453;
	public const int DiamondAttribute = 454;
	/// <summary>
	/// The run jumps from 454 to 466 here.
	/// </summary>
	public const int KneadFaceBackTips = 466;
	public const int BottomLeftRoot = 467;
	public const int KneadFaceRoot = 468;
	public const int ShenQIShenWang = 469;
	public const int CommonItemTips = 470;
	public const int CommonEquipTips = 471;
	/// <summary>
	/// 472 is passed over between CommonEquipTips (471) and this entry.
	/// </summary>
	public const int DrawUI = 473;
	public const int OnlyGetPathTips = 474;
	public const int PassiveSkillPanelRoot = 475;
    public const int TipsPropertyIntro = 476;
	public const int TipsAttr = 477;
	public const int SquareItemBig  = 478;
	public const int SquareItemSmall = 479;
	public const int CircleItemBig = 480;
	public const int CircleItemSmall = 481;
	public const int TipSelectListPanel = 482;
	public const int Level2PwdForceLock = 483;
	public const int TipsBossAttr = 484;
	public const int StarSoulTips = 485;
	public const int FreeVipTipUI = 486;
	public const int CardTrainPanel = 487;
	public const int PicturePuzzleUI = 488;
	public const int TopLeftBwbxUI = 489;
	public const int ZhiLiBiPinUI = 490;
	/// <summary>
	/// Level2PwdUnlockUI further down, spelled with a lower-case l, is also 491.
	/// </summary>
	public const int Level2PwdUnLock = 491;
	public const int TheInheritUI = 492;
	public const int TipKneadfaceItem = 493;
	public const int Vip1GetUI = 494;
	/// <summary>
	/// Valued 309 among the 490s; it fills the slot left between GuildLuckyPacket (308) and
	/// CollectUI (310).
	/// </summary>
	public const int VIPMainPanel = 309;
	public const int FlyCutterUI = 496;
	public const int LingGangMainUI = 497;
	public const int LingGangFenJieUI = 498;
	public const int LingGangZhiYuanUI = 499;
	/// <summary>
	/// Valued 286, the slot left between DailySignPanel (285) and VipUI (287); the next entry takes
	/// 813.
	/// </summary>
	public const int FuLi = 286;
	public const int GanEnHuiKui = 813;
	/// <summary>
	/// The 502 run resumes here; 501 is MondayLuckDrawUI, declared much further down.
	/// </summary>
	public const int MondayLuckDrawSelectRewardUI = 502;
	public const int MondayLuckDrawShowPanel = 503;
	/// <summary>
	/// 504 is passed over between MondayLuckDrawShowPanel (503) and this entry.
	/// </summary>
	public const int LevelRewardUI = 505;
	public const int DestinyUI = 506;

	/// <summary>
	/// This value is 829. 507 is used by JalsaBexYiBaoMainUI further down.
	/// </summary>
	public const int MergeConsumeRankUI = 829;
	/// <summary>
	/// 507, between DestinyUI and this entry, belongs to JalsaBexYiBaoMainUI further down.
	/// </summary>
	public const int BuyGiftBox = 508;
	public const int LuckyRollShowPanel = 509;
	public const int OpenShenQiRenZhuTip = 510;
	public const int OpenKaiFuActivityTip = 511;
	public const int GuildShopUI = 512;
	public const int TipSevenStarEffect = 513;
	/// <summary>
	/// Valued 836; the 514 slot here is QianKunDuoBaoUI, declared further down.
	/// </summary>
	public const int ActivityZaDanUI = 836;
	public const int CardTreasureHuntPanel = 515;
	public const int CardRankUI = 516;
	public const int BulkBuyTip = 517;
	public const int TipJulingEnter = 518;
	public const int MarryUIRoot = 519;
	public const int MarryTitleUI = 520;
	public const int MarryTestUI = 521;
	public const int OfflineUI = 522;
	public const int RingTipsUI = 523;
	public const int MarryLoverActivityPanel = 524;
	/// <summary>
	/// Valued 809; the 525 slot here is AcTreasureHuntMainPanel, declared further down.
	/// </summary>
	public const int MaiDianStarSoulUI = 809;
	public const int TipAcTreasPreview = 526;
	public const int OfflineMessageBox = 527;
	public const int RobotTeamMemberUI = 528;
	public const int ChickenLittleUI = 529;
	public const int ChickenLittleDailyMissionUI = 530;
	public const int ChickenLittleMysteriousGiftUI = 531;
	public const int ChickenLittleHowToPlayUI = 532;
	public const int ChickenLittleEndRankUI = 533;
	public const int ChickenLittleWaitRoom = 534;
	public const int TipChangeGuildName = 535;

	/// <summary>
	/// From here the features start at round tens (540, 550, 560, 570, 580), with related screens
	/// on the numbers just after.
	/// </summary>
	public const int HomeShopUI = 540;
	public const int TipAcRedBag = 550;
	public const int AcRedBagPanel = 551;

	public const int XingYuXinYuangUI = 560;
	public const int XinYuanRewardUI = 561;
	public const int XingYuGetRewardPanel = 562;

	public const int FindExpBallBtn = 570;
	public const int FindExpBallPanel = 571;

	public const int JieYuanShopUI = 572;

	public const int CoinScenEnterUI = 580;
	public const int CoinCopy_Select = 581;

	// 祝福卡片
	public const int GreetingCardUIRoot = 582;

	/// <summary>
	/// Unrelated to Notice near the top, which is 4.
	/// </summary>
	public const int NoticeUI = 583;

	//谜题副本
	public const int XiLianFubenEnterUI = 584;

	//战宠
	public const int CombatPetUI = 585;
	/// <summary>
	/// ShenWangZhanJia further down is also 586, and ShenWangZhanJiaDecompose shares
	/// ZhanJiaDecomposeUI's 588 below.
	/// </summary>
	public const int ShenWangZhanJiaPanel = 586;

	//战宠入侵副本
	public const int CombatPetEnterPanel = 587;

	//战宠分解
	public const int ZhanJiaDecomposeUI = 588;

	//战宠寄售
	public const int ZhanJiaSellUI = 589;

	//可爱的精灵
	public const int AcWGQiBaoMainPanel = 590;

	//战宠技能提示
	public const int CombatPetSkillTips = 591;

	//战甲副本
	public const int ZhanJiaScene = 592;

	//战玲分解
	public const int WarPetDecomposeUI = 593;

	//战甲余辉商店
	public const int ZhanJiaCSShop = 594;

	//战甲道具商店
	public const int ZhanJiaItemShop = 595;

	//战甲下一层提示
	public const int ZhanJiaCSNextTip = 596;

	//购买画卷
	public const int BuyPaintPanel = 597;

	//画卷奖励预览
	public const int PaintRewardPreview = 598;

	//画卷展示
	public const int PaintShowPanel = 599;

	//购买画卷等级
	public const int BuyPaintLevelPanel = 600;

	//战宠装备
	public const int CombatPetEquipDecomposeUI = 601;
	/// <summary>
	/// ComatPetStarUpgradePanel further down is also 602.
	/// </summary>
	public const int CombatPetEquipStrengthenPanel = 602;

	//勾玉清玄副本
	public const int TipCSQingXuan = 603;
	/// <summary>
	/// UIForm_604 further down is also 604. The next entry takes 608 out of order, leaving 607 to
	/// TipCSQXuanSubmit; UIForm_608 is 2251, not 608.
	/// </summary>
	public const int SoulPowerPanel = 604;
	public const int SoulPowerDecomposeUI = 608;
	public const int XingYun = 605;
	public const int TipXingYunMission = 606;

	//勾玉清玄副本归途阵营奖励
	public const int TipCSQXuanSubmit = 607;
	public const int ZhanBuXuanZe = 609;
	public const int ZhuTianBaoLunUI = 610;
	public const int ChangeJob6Tip = 611;
	/// <summary>
	/// UIForm_612 further down is also 612.
	/// </summary>
	public const int JiLingPanel = 612;
	public const int JLTelvarelJiePanel = 613;
	public const int JLQiLingPanel = 614;
	public const int JLTianMingPanel = 615;
	public const int JLWuHunPanel = 616;
	public const int CardExpandDecomposeUI = 617;
	/// <summary>
	/// UIForm_618 further down does not share 618; it is 2253.
	/// </summary>
	public const int JiLingAllAttrTip = 618;
	public const int JLQiLingDecompose = 619;
	public const int JLTianMingDecompose = 620;
	public const int JiLingAttr = 621;
	public const int JiLingMapTips = 622;
	public const int BagSetUpUI = 623;
	public const int ShouHuangXiSkillTip = 624;
	/// <summary>
	/// Separate from DiamondMainUI (452). UIForm_625 further down is 2254, not 625.
	/// </summary>
	public const int DiamondMainPanel = 625;
	/// <summary>
	/// DiaGongZhenAttribute further down is also 626.
	/// </summary>
	public const int DiaGongZhenAttr = 626;
	/// <summary>
	/// The 700s open here with YuanShen screens; UIForm_701 further down is 2255, not 701.
	/// </summary>
	public const int YuanShenTips = 700;
	public const int YuanShenMainUI = 701;
	public const int TipUnlockQuickChangeEquip = 721;
	/// <summary>
	/// SZDecrmposeUI further down is also 751.
	/// </summary>
	public const int ShenZhuangEquipDecomposeUI = 751;
	public const int JianBaoGePanel = 819;

	/// <summary>
	/// 628, the next number, is ShenYuServerUI near the 280s.
	/// </summary>
	public const int ShenWangDianUI = 627;
	//活动苹果
	public const int ActivityAppleUI = 838;
	public const int ShenYuRank = 629;
	public const int ShenWangDianAttrSource = 630;
	public const int TelvarelXiXianGouUI = 360;
	/// <summary>
	/// ShenWangZhanLingBuyLogic further down is also 632; 631 is ShenWangZhanLingPanel and
	/// ShenWangZhanLing.
	/// </summary>
	public const int ShenWangZhanLingBuyTip = 632;
	public const int XingYuTuStarInfoPanel = 633;
	public const int RacingTask = 634;
	public const int RacingRank = 635;
	public const int RacingPointAward = 636;
	public const int RacingShop = 637;
	public const int YuanShenLevelTip = 638;
	public const int ShenWangEquipOptTips = 639;
	public const int MineCountInfoUI = 640;
	public const int ChestCountInfoUI = 641;
	public const int TelvarelPinTeHui = 815; //window id
	public const int XingYuCopy_Select = 643;
	public const int XingYuSceneSaoDangUI = 644;
	public const int XianShiQiangGouUI = 645;
	public const int ChangeJob8Tips = 646;
	//聚宝盆
	public const int JuBaoPenUI = 804;
	public const int ZheKouShopUI = 648;
	//聚宝盆大厅
	public const int JuBaoMainPanel = 831;
	/// <summary>
	/// Valued 872; the 650 slot here is LuckyRollPanelNew, declared further down.
	/// </summary>
	public const int RacingMapUINew = 872;
	public const int LuckyRollActivityTip = 651;
	/// <summary>
	/// Valued 313 among the 650s; it fills the slot left between Acitvity (312) and CopyScenEnterUI
	/// (314).
	/// </summary>
	public const int KaiFuPaiHang = 313; //新的window id
	public const int OfflineCompetitionMainUI = 845;
	//古神
	public const int GuShenUI = 654;
	/// <summary>
	/// The GuShen screens run unbroken from 654 to 666; TipItemUI further down shares
	/// TipGuShenItem's 658, and GuShenDiamondBagPanel shares 665.
	/// </summary>
	public const int GuShenZhuZhanTip = 655;
	public const int TipGuShenEquip = 656;
	public const int TipGuShenEquipCompare = 657;
	public const int TipGuShenItem = 658;
	public const int GuShenAttrSource = 659;
	public const int GuShenDecomposeTip = 660;
	public const int GuShenLevelUpTip = 661;
	public const int TipGuShenDiamondEquip = 662;
	public const int TipGuShenDiamondItem = 663;
	public const int GuShenDiamondDecomposeTip = 664;
	public const int GuShenDiamondBagTip = 665;
	public const int GuShenDiamondSuitTip = 666;
	/// <summary>
	/// 667 is passed over between GuShenDiamondSuitTip (666) and this entry.
	/// </summary>
	public const int CollectSuitPanel = 668;
	// 新黑卡ui
	public const int BlackCardUI = 1645;

	//日常充值
	public const int DailyRecharge = 398;
	//招财猫
	public const int ZhaoCaiMaoUI = 805;
	//牛蛋机
	public const int NiuDanJiPanel = 823;
	//祈愿
	public const int ActivityPrayShowPanel = 807;
	/// <summary>
	/// Pairs with ActivityPrayShowPanel (807); ActivityPrayUI, declared later, takes 806.
	/// </summary>
	public const int ActivityPrayShopTip = 808;

	//祈愿宝阁
	public const int QiYuanBaoGe = 652;

	//元气Tips
	public const int MaiDianStarSoulComponentTip = 810;
	/// <summary>
	/// Pairs with MaiDianStarSoulComponentTip (810) and follows MaiDianStarSoulUI's 809.
	/// </summary>
	public const int MaiDianStarSoulChuZhanTip = 811;
	//攻略领域
	public const int GuiZeLingYuUI = 812;

	/// <summary>
	/// QiYuanResultUI further down is also 653.
	/// </summary>
	public const int QiYuanResult = 653;
	//乾坤多宝
	public const int QianKunDuoBaoUI = 514;
	//活动寻宝
	public const int TreasureActivityUI = 649;

	//荣耀觉醒
	public const int RongYaoAwakePanel = 842;

	//限时秒杀
	public const int XianShiMiaoSha2 = 817;
	//限时秒杀入口
	public const int XianShiMiaoSha2Enter = 818;
	//神王战令
	public const int ShenWangZhanLingPanel = 631;

	//太古遗宝主界面
	public const int JalsaBexYiBaoMainUI = 507;
	//特权
	public const int PrivilegeUI = 824;
	//鉴宝阁确认
	public const int JianBaoGeTip = 822;
	/// <summary>
	/// Valued 642, the slot left between ChestCountInfoUI (641) and XingYuCopy_Select (643).
	/// </summary>
	public const int TianJiBox = 642;

	//仙宇
	public const int NewXianYuMainPanel = 647;
	//惠鸡
	public const int HuiJiUI = 825;

	//限时秒杀
	public const int XianShiMiaoSha = 816;
	//限时特卖
	public const int LimitSpecialDiscount = 495;
	//限时特卖
	public const int XianShiTeMai = 814;

	/// <summary>
	/// The three NewRecharge screens take 826, 827 and 828 though declared apart, with
	/// MergeConsumeRankTip's 830 between the first two.
	/// </summary>
	public const int NewRecharge_1 = 826;

	//限时充值
	public const int MergeConsumeRankTip = 830;

	public const int NewRecharge_2 = 827;
	//聚宝盆系统的抽选界面
	public const int JuBaoDrawSelectItemUI = 832;
	//限时特惠
	public const int NewRecharge_3 = 828;

	//神佑祈福
	public const int ActivityPrayUI = 806;

	//天尊卡
	public const int TianZunCardUI = 835;

	//新首充
	public const int NewFirstMainPanel = 852;

	//开服砸蛋
	public const int ActivityZaDanShowTip = 837;

	//祈愿旧版
	public const int LuckyRollPanelNew = 650;

	/// <summary>
	/// Pairs with ActivityAppleUI, 838.
	/// </summary>
	public const int ActivityAppleShowTip = 839;

	
	public const int FuDiaGetRewardPanel = 840;


	//宝石寻宝主界面
	public const int AcTreasureHuntMainPanel = 525;

	public const int SpVIPUI = 833;

	/// <summary>
	/// NewSkillShow further down is also 843.
	/// </summary>
	public const int NewSkillIcon = 843;

	public const int LongHunUI = 844;

	public const int ActivityDaZhiGouUI = 820;

	/// <summary>
	/// Follows OfflineCompetitionMainUI (845), declared earlier, and runs unbroken to
	/// Target_OfflineCompetition at 851.
	/// </summary>
	public const int OfflineCompetitionRankRewardShowPanel = 846;
	public const int BuyOfflineCompetitionCountUI = 847;
	public const int OfflineCompetitionCopySceneEndPanel = 848;
	public const int OfflineCompetitionRecordPanel = 849;
	public const int OfflineCompetitionRoundEffect = 850;

	public const int Target_OfflineCompetition = 851;

	//充值礼包界面
	public const int IapGiftPanel = 760;

	//新充值礼包界面
	public const int NewIapGiftPanel = 854;

	/// <summary>
	/// ActivityDaZhiGouUI two entries up is 820, so this 821 is its neighbour by number.
	/// </summary>
	public const int ActivityBuyMiddleUI = 821;

	//周壹
	public const int MondayLuckDrawUI = 501;

	//星魂Renew
	public const int StarSoulSelectPanel = 856;

	//同命锁
	public const int YokeInfoPanel = 857;

	//星魂解锁界面
	public const int StarsoulUnlockPanel = 858;

	//殁域
	public const int MoYuUI = 859;

	//功能设置
	public const int FunctionSetUI = 860;

	//玩家属性
	public const int PlayerAttrUI = 861;
	//充值tip
	public const int PayTip = 862;

	/// <summary>
	/// Valued 869 among the 860s; 863 around here is BaiWanHaoLiMainPanel.
	/// </summary>
	public const int EquipCollectSuitMainUI = 869;

	//充值tip2
	public const int PayTip2 = 864;

	//开服排行榜tips
	public const int KaiFuPaiHangRankTip = 865;

	//时装升级Tip
	public const int NewFittingLevelUpTip = 866;

	//时装升级该用Tip
	public const int NewFittingDecomposeTip = 867;

	//新打折
	public const int GiftPrivilegeUINew = 868;

	//财神寻宝

	public const int TreasureUI = 250;


	//节日礼包
	public const int JieRiShengDianUI = 870;

	//节日福包Tips
	public const int JieRiFireWorksTip = 871;

	//斗魂降临
	public const int PetCriticalUI = 318;

	//灵宝
	public const int LingBaoPanel = 873;

	//卡牌扩容
	public const int CardExpandUIRoot = 874;
	//gm礼包界面
	public const int GMHaoLiMainPanel = 875;

	/// <summary>
	/// ConPurchaseUI itself is 876, but the numbered variants below follow another rule.
	/// </summary>
	public const int ConPurchaseUI = 876;
	/// <summary>
	/// Vip further down is also 877.
	/// </summary>
	public const int NewVIPMainUI = 877;
	public const int FBCommunity = 878;
	//新客服界面
	public const int KeFuPanel = 879;
	public const int ZeroPurchaseMainUI = 880;
	//RMB充值大厅
	public const int RMBRechargeMainPanel = 881;
	//必冲界面
	public const int BiChongMainPanel = 882;
	//大宗购抽奖界面
	public const int DZGDrawPanel = 883;
	//大宗购奖励界面
	public const int DZGDrawGetRewardPanel = 884;
	//神话争霸主界面
	public const int BossGBMainPanel = 885;
	/// <summary>
	/// ConPurchaseUIn equals 885 + n for n from 1 to 9, so ConPurchaseUI4 is 885 + 4 = 889; the
	/// unnumbered ConPurchaseUI above is 876, not 885.
	/// </summary>
	public const int ConPurchaseUI1 = 886;
	public const int ConPurchaseUI2 = 887;
	public const int ConPurchaseUI3 = 888;
	public const int ConPurchaseUI4 = 889;
	public const int ConPurchaseUI5 = 890;
	public const int ConPurchaseUI6 = 891;
	public const int ConPurchaseUI7 = 892;
	public const int ConPurchaseUI8 = 893;
	public const int ConPurchaseUI9 = 894;
	//真充累计充值
	public const int RealPayTotalRecharge = 895;
	public const int BagUseGiftItemTip = 896;
	public const int NewWelcomePanel = 897;
	/// <summary>
	/// ZhenChongQuanPanel further down is also 898.
	/// </summary>
	public const int RealPayVoucherPanel = 898;
	//超拉特权
	public const int RacingMapTeQuan = 899;
	//馈赠礼包
	public const int SelectGiftsPanelNew = 900;
	public const int SelectGiftsNumTip = 901;
	public const int SelectGiftsResultTip = 902;
	public const int QQDaWanKaUI = 903;
	public const int QQDaTingUI = 904;
	public const int ExitUI = 905;
	// 底部右侧菜单
	public const int BottomRightMenu = 906;
	// The top-right menu: a part of the main UI (not a window), no number in the code; ours.
	public const int TopRightMenu = 2292;

	// Screens the code opens whose numbers are not in this file. A name for a window that has a
	// number above takes that number; the others are numbered from 2000 on, one number a window.
	// Each needs a Tab_UIInfo row with the same Id (Path: the screen's logic class) to open.
	public const int AS_FogLandUI = 2000;
	/// <summary>
	/// The 2000 run numbers entries by their place in this block counting from AS_FogLandUI as 0,
	/// whether or not the entry uses that number. AchievementPanel, at place 1, and
	/// ActiveDegreePanel, at place 3, were given 2350 and 2351 instead, after the run's end.
	/// </summary>
	public const int AchievementPanel = 2350;
	/// <summary>
	/// Place 2 of the run; it reuses AchvItemClickMenuPanel's 311, so 2002 goes unused.
	/// </summary>
	public const int AchvItemClickMenu = 311;
	public const int ActiveDegreePanel = 2351;
	public const int ActiveShop3 = 340;
	/// <summary>
	/// Place 5 of the run: 2000 + 5 = 2005, the four entries before it having taken 2350, 311, 2351
	/// and 340.
	/// </summary>
	public const int ActivityCollectPanel = 2005;
	public const int ActivityFuliBussiness = 2006;
	/// <summary>
	/// Reuses WeekPlanUI's 209; its run place, 7, would have been 2007.
	/// </summary>
	public const int ActivityListTablePage = 209;
	public const int ActivityPanel = 2008;
	public const int ActivityXiangQingDialog = 2009;
	/// <summary>
	/// Reuses HuiJiUI's 825.
	/// </summary>
	public const int AiXinHuiJiPanel = 825;
	public const int ArtifactStarUI = 2011;
	public const int AskMarriPanel = 389;
	public const int AuctionPanel = 2013;
	public const int AuctionPanelTow = 2014;
	public const int AuracleUI = 2015;
	/// <summary>
	/// A separate id from UIBag (77) and UIForm_77 (2256).
	/// </summary>
	public const int Bag = 2016;
	public const int BagInfo = 2017;
	public const int BenYuanBagUI = 2018;
	public const int BenYuanEquipUI = 2019;
	public const int BenYuanQiangHuaPanel = 371;
	public const int BenYuanShowUI = 2021;
	public const int BenYuanStepUpPanel = 373;
	public const int BestDamagePanel = 2023;
	public const int BinKeGuanLiPanel = 404;
	public const int BlastPage = 2025;
	public const int BloodEvolution = 2026;
	public const int BloodTip = 257;
	public const int BossInvationTaskPanel = 2028;
	public const int BuffTipsUI = 2029;
	public const int BuySomeThingTooFast = 2030;
	public const int BuyWithShopListEntryRightPanel = 2031;
	public const int CSQingXuanBasePanel = 2032;
	public const int CalendarUI = 2033;
	/// <summary>
	/// Reuses GuildBattleWSUI's 303.
	/// </summary>
	public const int ChampionAward = 303;
	public const int ChangeJob7 = 2035;
	public const int ChangeNameUI = 2036;
	public const int CharacteristicTips = 316;
	public const int ChickenLittleDailyMissionPanel = 530;
	public const int ChickenLittleHowToPlay = 532;
	public const int ChickenLittleMysteriousGift = 531;
	/// <summary>
	/// Reuses TipEquipBoss's 294, and the next entry reuses CombatPetEquipStrengthenPanel's 602.
	/// </summary>
	public const int CodexBossEquipSelfCompare = 294;
	public const int ComatPetStarUpgradePanel = 602;
	public const int CombatSetPanel = 2043;
	public const int ConfirmJianBaoLogic = 2044;
	public const int ConnectOffLink = 2045;
	public const int DaWanKaPanel = 2046;
	public const int DanMuTouMingUI = 2047;
	public const int DealRecordPanel = 124;
	public const int DestinyCommonItemTips = 2049;
	public const int DiJieYinYuanPanel = 391;
	public const int DiaGongZhenAttribute = 626;
	public const int Diamond = 2052;
	public const int DiamondComposeMainHud = 2053;
	public const int DiamondCompound = 211;
	public const int DiamondCompoundPanel = 211;
	public const int DiamondDecomposeMainHud = 2056;
	public const int DiamondEnhanceMainHud = 2057;
	public const int DiamondMountPanel = 2058;
	public const int DraftOperationPanel = 2059;
	/// <summary>
	/// Reuses WorldBossUI's 231.
	/// </summary>
	public const int EnumUIInfo_DailyActivityUI = 231;
	public const int EquipRecommendPanel = 2061;
	public const int EquipRuneInfo = 2062;
	public const int EquipSBtnPanelID = 2063;
	public const int EquipStoneInfo = 2064;
	public const int EquipStrengthenAttrTips = 2065;
	// The event icon's invite list is the invite tip window (TipInvite reads the cached event).
	public const int EventOthersListUI = TipInvite;
	/// <summary>
	/// EventOthersListUI sits at place 66 just above, so this entry at place 67 is 2067 and 2066
	/// goes unused.
	/// </summary>
	public const int ExchangeBackPoint = 2067;
	public const int ExchangeShopPanelItem = 2068;
	public const int ExpBtnPanelID = 2069;
	public const int ExpCopySceneStageUI = 241;
	public const int ExpEndUI = 241;
	public const int ExpRankPanel = 2072;
	public const int FirstRechargeGiftUI = 2073;
	/// <summary>
	/// Reuses FirstRechargeTip's 320, not FirstRecharge's 319.
	/// </summary>
	public const int FirstRechargePanel = 320;
	public const int FirstRechargeWin = 2075;
	public const int FlowerPopUp = 399; // the flower window (FlowerUI), which takes Event_FlowerUIOpen
	public const int FlowertUI = 399;
	public const int FreeBossPanelUI = 2078;
	public const int FreeViewCamera = 2079;
	public const int FriendPanel = 2080;
	public const int FunctionInitUI = 2081;
	public const int GROUP_ACTIVITY_1 = 2082;
	public const int GetCarnivalTipUI = 2083;
	public const int GetSkillList = 2084;
	public const int GiftBoxUI = 2085;
	public const int GuShenDiamondBagPanel = 665;
	public const int GuShenNewTip = 2087;
	public const int GuShenSuitSchemePanel = 2088;
	public const int Guardian = 2089;
	public const int GuideFuncInitUI = 2090;
	public const int GuildCreatPanel = 2091;
	public const int GuildCreateNew = 2092;
	public const int GuildDinnerUI = 151;
	public const int GuildHornPanel = 384;
	public const int GuildMember = 102;
	public const int GuildMemberPopTip = 105;
	public const int GuildMemberUI = 102;
	public const int GuildPanel = 100;
	public const int GuildTemporaryAttrItemsTip = 2099;
	public const int HallPrizeHuntUI = 2100;
	/// <summary>
	/// Places 101 and 102 of the run, moved to 2352 and 2353 like the two entries at the top of
	/// this block.
	/// </summary>
	public const int HeroFullScreenPanel = 2352;
	public const int HomePanel = 2353;
	public const int HongNiangPanel = 397; // MarryHongNiang
	/// <summary>
	/// Place 104: 2000 + 104 = 2104, with the three entries before it at places 101 to 103 holding
	/// 2352, 2353 and 397.
	/// </summary>
	public const int HuanMoUI = 2104;
	public const int HuiXinShuoPanel = 2105;
	public const int HunLiGongGao = 2106;
	public const int IapGift2Panel = 2107;
	/// <summary>The pages of IntensifyEquipUI, the page to open given as its cache info.</summary>
	public enum IntensifyEquipPageType
	{
		/// <summary>
		/// Explicit values let a cached int map back to a page by cast; 0, EquipSet, is also the
		/// default of an unset field of this enum type.
		/// </summary>
		IntensifyEquipPage_EquipSet = 0,
		IntensifyEquipPage_Faction = 1,
	}
	/// <summary>
	/// The enum just above sits where place 108 falls, so the run steps from IapGift2Panel's 2107
	/// to 2109 here.
	/// </summary>
	public const int IntensifyEquipUI = 2109;
	public const int IntoBattle_TreasureBox = 2110;
	public const int ItemTipUI = 2111;
	public const int ItemTips = 2112;
	public const int JieChuGuanXiPanel = 395;
	public const int JieHunBanFa = 2114;
	public const int JieSoulStone = 415;
	public const int JieSoulStoneUI = 415;
	public const int JieYuanAttrInfoUI = 420;
	public const int JieYuanStrengthenUI = 421;
	public const int KuaFuChiJiMiniMapUI = 2119;
	public const int KuaFuChiJiPingJiaUI = 2120;
	public const int KuaFuChiJiRenWuUI = 2121;
	public const int KuaFuChiJiSmallMapUI = 2122;
	public const int LVUPWINDOW = 2123;
	public const int LadderPlayerAttributePanel = 2124;
	public const int LadderVictoryOrDefeatPanel = 2125;
	public const int Level2PwdUI = 2126;
	public const int Level2PwdUnlockUI = 491;
	public const int LingShouChatUI = 2128;
	public const int LingYuUI = 2129;
	public const int LiveButUI = 2130;
	/// <summary>
	/// Reuses UILoadingInfo's 32.
	/// </summary>
	public const int LoadingUI = 32;
	public const int LogicMainUI = 2132;
	public const int LuanZhanUI = 2133;
	public const int LuckyRollHighRollPanel = 2134;
	public const int LuckyRollLowRollPanel = 2135;
	public const int LuckyRollMainPanel = 2136;
	public const int LueDuoLoadingPage = 2137;
	public const int MaiDianStarSoulBreak = 2138;
	public const int MaiDianStarSoulSetUp = 2139;
	public const int MailUI = 97; // the mail window, MailSystemUI
	/// <summary>
	/// Reuses MainUI's 28.
	/// </summary>
	public const int MainCityScene = 28;
	public const int MainDedicatePanel = 2142;
	public const int MarryAnniversary = 406;
	public const int MarryAsk = 2144;
	public const int MarryConveyGiftMoney = 389;
	public const int MarryInvitationListUI = 394;
	public const int MarryInviteUI = 392;
	public const int MarryMainBaseUI = 2148;
	public const int MarryMatchPanel = 2149;
	public const int MarryProcessUI = 2150;
	public const int MarryStandUI = 396;
	public const int MarryTestIconPanel = 2152;
	public const int MingHunUI = 2153;
	public const int MissionPanel = 82;
	public const int MondayLuckDrawPanel = 501;
	public const int MondayLuckDrawSelectItemPanel = 2156;
	public const int MondayLuckDrawSelectPanel = 2157;
	public const int MoneyNotEnough = 2158;
	public const int NPCDialogUI = 2159;
	public const int NeedRobatMemberTipsUI = 2160;
	public const int NewBuyNoYuanBao = 2161;
	public const int NewFirstPanel = 2162;
	public const int NewFirstRechargeMainPanel = 852;
	public const int NewFirstRechargeUI = 2164;
	public const int NewSkillShow = 843;
	public const int NewVipPanel = 2166;
	public const int OffLineArenaUI = 2167;
	public const int OfflinePopUI = 2168;
	public const int OfflineReward = 234;
	public const int OperateActivityUI = 2170;
	public const int PersonBossPanel = 2171;
	public const int PetCritical = 318;
	public const int PetCriticalInfoPannel = 2173;
	public const int PkModeChangeUI = 295;
	public const int PlayerAttributePanel = 2175;
	public const int PlayerDetail = 67;
	public const int PlayerDiffch = 68;
	public const int PlayerInfoPanel = 2178;
	public const int QQDaTingPanel = 2179;
	public const int QQDaWanKaUpgradeUI = 2180;
	public const int QiYuanResultUI = 653;
	public const int RankUpPanel = 422;
	public const int RechageMallUI = 2183;
	/// <summary>The recharge window (881): its callers open it as the money bar's "+" does (UiMoneyOpt), then cache tab 0.</summary>
	public const int Recharge11111 = RMBRechargeMainPanel;
	/// <summary>
	/// Recharge11111 just above sits at place 184 with RMBRechargeMainPanel's 881, so this entry is
	/// 2185 and 2184 goes unused.
	/// </summary>
	public const int RechargePanel = 2185;
	public const int RedPointTips2Panel = 2186;
	public const int RelifeUI = 2187;
	public const int RenRenShangDian = 2188;
	public const int ReplaceInViteUI = 2189;
	public const int RobotMemberUI = 2190;
	public const int RoleInfoUI = 302;
	public const int RongYaoSuitUI = 2192;
	public const int RuneSoulBagUI = 2193;
	public const int RuneSoulChangeUI = 2194;
	public const int RuneSoulMainUI = 2195;
	public const int RuneSoulPopUI = 2196;
	/// <summary>
	/// Reuses ShenZhuangEquipDecomposeUI's 751.
	/// </summary>
	public const int SZDecrmposeUI = 751;
	public const int SceneUIRoot = 2198;
	public const int SealCopyScenePanel = 2199;
	public const int SelectChanelPanel = 217;
	public const int SelectEquipListPanel = 2201;
	public const int SelectGiftResultTip = 2202;
	public const int SelectGiftUINPC = 2203;
	public const int ShenWangZhanJia = 586;
	public const int ShenWangZhanJiaDecompose = 588;
	public const int ShenWangZhanJiaObtain = 2206;
	public const int ShenWangZhanLing = 631;
	public const int ShenWangZhanLingBuyLogic = 632;
	public const int Shop = 2209;
	public const int Shop2_Panel = 2210;
	public const int ShopAll = 2211;
	public const int ShopDoubtful = 2212;
	public const int ShopUI2 = 340;
	public const int ShopUi = 2214;
	public const int SilkBagExpandTipPanel = 2215;
	public const int SkillUI = 327;
	public const int StarStoneDiamond = 2217;
	public const int StarStonePanel = 2218;
	public const int StoreDialog = 2219;
	public const int StoreHouseThreePanel = 2220;
	public const int StoreUi = 2221;
	public const int StyleSpiritUI = 2222;
	public const int SystemNoticeList = 2223;
	public const int TeamInviteEntryWindow = 2224;
	public const int TeamMemberInfoEntrust = 2225;
	public const int TeamPartnerWindow = 2226;
	/// <summary>
	/// This and the next two names equal TeamUI's 125, so at most one of the four can label a case
	/// in any one switch; a second such label is a duplicate-case compile error.
	/// </summary>
	public const int TeamRoot = 125;
	public const int TeamRootUI = 125;
	public const int TeamRootUILogic = 125;
	public const int TeamSetOnFormWindow = 2230;
	public const int TianDaoShengYuanDrop = 2231;
	public const int TianMengGoldSummonUI = 2232;
	/// <summary>
	/// Reuses TipGuShenItem's 658.
	/// </summary>
	public const int TipItemUI = 658;
	public const int TipOneKeyUseUI = 2234;
	public const int TipShengLingSkillItem = 417;
	public const int TipShengLingSpecialSkillItem = 416;
	public const int TipStarSoulMessageLogic = 245;
	public const int TipsBtnItem = 2238;
	public const int TopUpPanel = 2239;
	public const int TowerCardUpDateUI = 2240;
	public const int TransformTime = 2241;
	public const int TreasureFindPanel = 2242;
	public const int TreasureResultUI = 2243;
	public const int TrialTreasure = 2244;
	/// <summary>
	/// Reuses PlayerAttrUI's 861.
	/// </summary>
	public const int UDPAttributePanel = 861;
	public const int UIDZGOperatePanel = 2246;
	public const int UIDZGPanel = 2247;
	public const int UIFlowerPanel = 2248;
	/// <summary>
	/// Of the UIForm_ names only UIForm_604 and UIForm_612 equal the number in their names; the
	/// rest take their run place, as here with 2249.
	/// </summary>
	public const int UIForm_211 = 2249;
	public const int UIForm_604 = 604;
	public const int UIForm_608 = 2251;
	public const int UIForm_612 = 612;
	public const int UIForm_618 = 2253;
	public const int UIForm_625 = 2254;
	public const int UIForm_701 = 2255;
	public const int UIForm_77 = 2256;
	public const int UIForm_873 = 2257;
	public const int UIForm_874 = 2258;
	public const int UIHelper = 2259;
	public const int UILootTreasurePanel = 2260;
	public const int UIShouHuRenewPanel = 2261;
	public const int UIZhiyuandanDuihuan = 2262;
	public const int UnLockActUI = 2263;
	public const int UnLockFuWen = 267;
	/// <summary>
	/// Reuses NewVIPMainUI's 877.
	/// </summary>
	public const int Vip = 877;
	public const int VipCorpDiscountChocolateMilkMarry = 2266;
	public const int VipDesInfo = 2267;
	public const int VipExtraGiftTip = 2268;
	public const int VipLuxuryGiftsPage = 834;
	public const int VipLxuryGiftAcquirePage = 2270;
	public const int VipRenewUI = 289;
	public const int WarPetDecomposeSelect = 593;
	public const int WarPetEquipListPanel = 2273;
	public const int WarPetMainUI = 585;
	public const int WorldCupLastWeekUI = 363;
	public const int WorldCupShopRankRewardUI = 2276;
	public const int XianShiMiaoShaLogic = 816;
	public const int XingGeTeZhiQiangHua = 430;
	public const int XingHunFenJieUI = 2279;
	public const int XingHunLevelUpPanel = 2280;
	public const int XingHunMainPanel = 2281;
	public const int YaoQingBinKePanel = 2282;
	public const int YuanBaoInvestPanel = 2283;
	public const int YuanBaoJump = 2284;
	public const int YuanBaoNotEnoughTip = 2285;
	public const int YuanFenMap = 2286;
	public const int ZhanJiaCSNext_Panel = 2287;
	public const int ZhanJiaShop_Panel = 2288;
	public const int ZhenChongQuanPanel = 898;
	public const int ZhuHeChengGongPanel = 2290;
	/// <summary>
	/// Last of the 2000 run at 2291; TopRightMenu takes the next number, 2292.
	/// </summary>
	public const int ZhuHeTopPanel = 2291;
}
