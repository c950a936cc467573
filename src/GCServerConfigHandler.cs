/*
 * Copies a GC_ServerConfig message into the client's ServerConfig on GameManager, and a few values
 * into PlayerDataPool sub-objects, then fires Event_OnGCServerConfigBack so activity views can
 * refresh. Most fields are written on every message. Timestamps become DateTime through the tick
 * constructor, while some setters get the raw numbers and do their own conversion. Optional fields
 * come with a Specified flag: a few are reset to a default when absent, and the rest keep their
 * current value. If the message is another type or ServerCfg is null, nothing changes and no event
 * fires.
 */
using System;
using Shark;
public class GCServerConfigHandler
{
    /// <summary>
    /// The as-cast gives null for any other message type, and the check below turns that into a
    /// silent no-op.
    /// </summary>
    public static void Execute(object msg)
    {
        GC_ServerConfig ProtocolData = msg as GC_ServerConfig;

        if (ProtocolData == null)
        {
            return;
        }

        // Every later write goes through this one reference. A null here returns before any state
        // is touched, including the PlayerDataPool fields near the end.
        ServerConfig ServCfg = GameManager.gameManager.ServerCfg;

        if (ServCfg == null)
        {
            //客户端关闭了
            return;
        }

        //初始化开服时间
        int Year = ProtocolData.DataServerOpen / 10000;
        // DataServerOpen packs year*10000 + month*100 + day into one integer, and division and
        // modulo split it. For example, 1234*10000 + 5*100 + 6 = 12340506 gives Year 1234; Month
        // is 12340506/100 = 123405, then %100 = 5; Day is 12340506 % 100 = 6.
        int Month = ProtocolData.DataServerOpen / 100 % 100;
        int Day = ProtocolData.DataServerOpen % 100;
        // No range check happens here, so whatever month and day the split produces reach
        // SetServerOpenDate unchanged.
        ServCfg.SetServerOpenDate(Year, Month, Day);
        //充值活动
        ServCfg.SetActivityRechargeStart(new DateTime(ProtocolData.ActivityRechargeStart), ProtocolData.ActivityRechargeWorldLvl, ProtocolData.ActivityRechargeAwardIndex);
        // new DateTime(long) reads the field as ticks (100-nanosecond units counted from
        // DateTime.MinValue), so 0 gives DateTime.MinValue. A negative value, or one above
        // DateTime.MaxValue.Ticks, throws ArgumentOutOfRangeException, which would end the handler
        // before the later fields and the refresh event.
        ServCfg.SetActivityRechargeEnd(new DateTime(ProtocolData.ActivityRechargeEnd));
        //烟花活动
        ServCfg.SetActivityFireWorksStart(new DateTime(ProtocolData.ActivityFireWorkStart), ProtocolData.ActivityFireWorkWorldLvl, ProtocolData.ActivityFireWorkAwardIndex);
        // Recharge, firework, all-people and rank activities share one shape: the start setter
        // also takes a world level and an award index, and the end setter takes only the end time.
        ServCfg.SetActivityFireWorksEnd(new DateTime(ProtocolData.ActivityFireWorkEnd));
        //全民活动
        ServCfg.SetActivityAllPeopleStart(new DateTime(ProtocolData.ActivityAllPeopleStart), ProtocolData.ActivityAllPeopleWorldLvl, ProtocolData.ActivityAllPeopleAwardIndex);
        ServCfg.SetActivityAllPeopleEnd(new DateTime(ProtocolData.ActivityAllPeopleEnd));
        //冲榜活动
        ServCfg.SetActivityRankStart(new DateTime(ProtocolData.ActivityRankStart), ProtocolData.AActivityRankWorldLvl, ProtocolData.AActivityRankAwardIndex);
        ServCfg.SetActivityRankEnd(new DateTime(ProtocolData.ActivityRankEnd));
        //军团战活动
        ServCfg.SetActivityAllPeopleEnd(new DateTime(ProtocolData.ActivityAllPeopleEnd));
        // Guild-battle times are passed as raw message values, not wrapped in DateTime, so any
        // conversion belongs to SetGuildBattleTime.
        ServCfg.SetGuildBattleTime(ProtocolData.GuildBattleReadyTime, ProtocolData.GuildBattleOneStartTime, ProtocolData.GuildBattleEndTwoStartTime, ProtocolData.GuildBattleNotBeginTime);

        // From here many windows are stored through plain property setters rather than Set
        // methods. Each start and end is written on its own, and nothing in this handler compares
        // them.
        ServCfg.OneRechargeStartTime = new DateTime(ProtocolData.OneRechargeStartTime);
        ServCfg.OneRechargeEndTime = new DateTime(ProtocolData.OneRechargeEndTime);
        ServCfg.OneConsumeStartTime = new DateTime(ProtocolData.OneConsumeStartTime);
        ServCfg.OneConsumeEndTime = new DateTime(ProtocolData.OneConsumeEndTime);
        ServCfg.TotalRechargeStartTime = new DateTime(ProtocolData.TotalRechargeStartTime);
        ServCfg.TotalRechargeEndTime = new DateTime(ProtocolData.TotalRechargeEndTime);
        ServCfg.TotalConsumeStartTime = new DateTime(ProtocolData.TotalConsumeStartTime);
        ServCfg.TotalConsumeEndTime = new DateTime(ProtocolData.TotalConsumeEndTime);
        ServCfg.TianXingBaoGeEndTime = new DateTime(ProtocolData.TianXingBaoGeEndTime);
        ServCfg.TianXingBaoGeStartTime = new DateTime(ProtocolData.TianXingBaoGeStartTime);
        ServCfg.XianShiQiangGouEndTime = new DateTime(ProtocolData.XianShiQiangGouEndTime);
        ServCfg.XianShiQiangGouOpenTime = new DateTime(ProtocolData.XianShiQiangGouStartTime);
        // Pet-exp critical is described by a raw start and a duration rather than a start and an
        // end.
        ServCfg.SetPetExpCriticalTime(ProtocolData.PetExpCriticalStartTime, ProtocolData.PetExpCriticalDuration);
        ServCfg.YunGouStartTime = new DateTime(ProtocolData.YunGouStartTime);
        ServCfg.YunGouEndTime = new DateTime(ProtocolData.YunGouEndTime);
        ServCfg.YunGouType = ProtocolData.TunGouType;
        ServCfg.SetCDKState(ProtocolData.IsCanShowCDK);
        ServCfg.SetFesCarnivalEndTime(new DateTime(ProtocolData.FesCarnivalEndTime));
        ServCfg.SetFesCarnivalStartTime(new DateTime(ProtocolData.FesCarnivalStartTime));
        ServCfg.SetFesRandomShopStartTime(new DateTime(ProtocolData.FesRandomShopStartTime));
        ServCfg.SetFesRandomShopEndTime(new DateTime(ProtocolData.FesRandomShopEndTime));
        ServCfg.SetFestivalSignInStart(new DateTime(ProtocolData.FestivalSignInStart));
        ServCfg.SetFestivalSignInEnd(new DateTime(ProtocolData.FestivalSignInEnd));
        ServCfg.SetFestivalMonsterStart(new DateTime(ProtocolData.FestivalMonsterStart));
        ServCfg.SetFestivalMonsterEnd(new DateTime(ProtocolData.FestivalMonsterEnd));
        ServCfg.SetFestivalDropStart(new DateTime(ProtocolData.FestivalDropStart));
        ServCfg.SetFestivalDropEnd(new DateTime(ProtocolData.FestivalDropEnd));
        ServCfg.SetFestivalShopStart(new DateTime(ProtocolData.FestivalShopStart));
        ServCfg.SetFestivalShopEnd(new DateTime(ProtocolData.FestivalShopEnd));
        ServCfg.TreasurePlaceStartTime = new DateTime(ProtocolData.TreasurePlaceStartTime);
        ServCfg.TreasurePlaceEndTime = new DateTime(ProtocolData.TreasurePlaceEndTime);
        ServCfg.TreasurePlaceNumOfIndex = ProtocolData.TreasurePlaceNumOfIndex;
        ServCfg.TreasurePlaceWorldLvl = ProtocolData.TreasurePlaceWorldLvl;
        ServCfg.ActivityIdBoss = ProtocolData.ActivityIdBoss;
        ServCfg.ActivityIdDrop = ProtocolData.ActivityIdDrop;
        ServCfg.ActivityIdExchange = ProtocolData.ActivityIdExchange;
        // Target and message names differ in places, and this mapping is the only link between
        // them: ActivityIdExpAdd and ActivityIdExpAdd2 come from ADDLExpClinetParam and
        // ADDLExpClinetParam2, ActivityIdSign from ActivityIdSignIn, and ActivityIdRecharge from
        // ActivityId1.
        ServCfg.ActivityIdExpAdd = ProtocolData.ADDLExpClinetParam;
        ServCfg.ActivityIdExpAdd2 = ProtocolData.ADDLExpClinetParam2;
        ServCfg.ActivityIdSign = ProtocolData.ActivityIdSignIn;
        ServCfg.ActivityIdRecharge = ProtocolData.ActivityId1;
        //世界杯
        ServCfg.SetWorldCupBeginTime(ProtocolData.WorldCupBeginTime);
        // World Cup times are forwarded raw, like the guild-battle times, so these setters own any
        // conversion.
        ServCfg.SetWorldCupEndTime(ProtocolData.WorldCupEndTime);
        ServCfg.SetWorldCupPointShopEndTime(ProtocolData.WorldCupPointShopEndTime);
        ServCfg.SetWorldCupNotActiveTime(ProtocolData.WorldCupNotActiveTime);
        ServCfg.SetWorldCupRankRewardTime(ProtocolData.WorldCupRankRewardTime);
        ServCfg.PlayMethodBroadcastLimit = ProtocolData.PlayMethodBroadcastLimit;

        ServCfg.RechargeActivityBaseId = ProtocolData.RechargeActivityBaseId;
        ServCfg.FireWorkActivityBaseId = ProtocolData.FireWorkActivityBaseId;
        ServCfg.AllPeopleActivityBaseId = ProtocolData.AllPeopleActivityBaseId;
        ServCfg.RankActivityBaseId = ProtocolData.RankActivityBaseId;
        ServCfg.JiuTianActivityBaseId = ProtocolData.JiuTianActivityBaseId;
        ServCfg.OneRechargeActivityBaseId = ProtocolData.OneRechargeActivityBaseId;
        ServCfg.OneConsumeActivityBaseId = ProtocolData.OneConsumeActivityBaseId;
        ServCfg.TotalRechargeActivityBaseId = ProtocolData.TotalRechargeActivityBaseId;
        ServCfg.TotalConsumeActivityBaseId = ProtocolData.TotalConsumeActivityBaseId;
        ServCfg.TianXingActivityBaseId = ProtocolData.TianXingActivityBaseId;
        ServCfg.XianShiActivityBaseId = ProtocolData.XianShiActivityBaseId;
        ServCfg.SignInActivityBaseId = ProtocolData.SignInActivityBaseId;
        ServCfg.FesMonsterActivityBaseId = ProtocolData.FesMonsterActivityBaseId;
        ServCfg.FesDropActivityBaseId = ProtocolData.FesDropActivityBaseId;
        ServCfg.FesShopActivityBaseId = ProtocolData.FesShopActivityBaseId;

        // When the optional host is absent it is reset to string.Empty instead of keeping the host
        // from an earlier config. Most optional fields further down are instead left untouched
        // when absent.
        if (ProtocolData.WorldServerHostSpecified)
            ServCfg.WorldServerHost = ProtocolData.WorldServerHost;
        else
            ServCfg.WorldServerHost = string.Empty;

        // Unlike WorldServerHost, InternalServerIp is copied with no Specified check.
        ServCfg.InternalServerIp = ProtocolData.InternalServerIp;

        //每日重售
        ServCfg.SetDailyRechargeStart(new DateTime(ProtocolData.DailyRechargeStart));
        ServCfg.SetDailyRechargeEnd(new DateTime(ProtocolData.DailyRechargeEnd));
        ServCfg.DailyRechargeActType = ProtocolData.DailyRechargeActType;

        //合服
        ServCfg.SetMergeReChargeStartTime(new DateTime(ProtocolData.MergeReChargeStartTime));
        // Merge-server recharge, sign-in and exp-add windows go through Set methods. The
        // limited-shop, TouZi and total-recharge windows below use plain properties, each paired
        // with its own base id.
        ServCfg.SetMergeReChargeEndTime(new DateTime(ProtocolData.MergeReChargeEndTime));
        ServCfg.SetMergeSignInStartTime(new DateTime(ProtocolData.MergeSignInStartTime));
        ServCfg.SetMergeSignInEndTime(new DateTime(ProtocolData.MergeSignInEndTime));
        ServCfg.SetMergeExpAddStartTime(new DateTime(ProtocolData.MergeExpAddStartTime));
        ServCfg.SetMergeExpAddEndTime(new DateTime(ProtocolData.MergeExpAddEndTime));
        ServCfg.MergeXianShiQiangGouStartTime = new DateTime(ProtocolData.MergeXianShiQiangGouStartTime);
        ServCfg.MergeXianShiQiangGouEndTime = new DateTime(ProtocolData.MergeXianShiQiangGouEndTime);
        ServCfg.MergeXianShiQiangGouActBaseId = ProtocolData.MergeXianShiQiangGouActBaseId;
        ServCfg.MergeTouZiStartTime = new DateTime(ProtocolData.MergeTouZiStartTime);
        ServCfg.MergeTouZiEndTime = new DateTime(ProtocolData.MergeTouZiEndTime);
        ServCfg.MergeTouZiActBaseId = ProtocolData.MergeTouZiActBaseId;
        ServCfg.MergeTotalRechargeStartTime = new DateTime(ProtocolData.MergeTotalRechargeStartTime);
        ServCfg.MergeTotalRechargeEndTime = new DateTime(ProtocolData.MergeTotalRechargeEndTime);
        ServCfg.MergeTotalRechargeActBaseId = ProtocolData.MergeTotalRechargeActBaseId;

        ServCfg.MergeActivityIdSignIn = ProtocolData.MergeActivityIdSignIn;
        ServCfg.MergeRechageIndex = ProtocolData.MergeRechageIndex;
        ServCfg.MergeRechargeActivityId = ProtocolData.MergeRechargeActivityId;
        ServCfg.MergeReChargeWorldLvl = ProtocolData.MergeReChargeWorldLvl;
        ServCfg.MergeWorldLvlSignIn = ProtocolData.MergeWorldLvlSignIn;
        ServCfg.SetExpAddStartTime(new DateTime(ProtocolData.ExpAddStartTime));
        ServCfg.SetExpAddEndTime(new DateTime(ProtocolData.ExpAddEndTime));
        // These explicit int casts, and the ones below, narrow the message values; in C#'s default
        // unchecked context a value outside the int range wraps instead of throwing.
        ServCfg.FesCarnicalActBaseId = (int)ProtocolData.FesCarnivalActivityBaseId;
        //一半封印
        ServCfg.LevelSealOneHalfRate = ProtocolData.LevelSealOneHalfRate;
        ServCfg.LevelSealDoubleRate = ProtocolData.LevelSealDoubleRate;
        ServCfg.FesRandomShopActivityBaseId = (int)ProtocolData.FesRandomShopActivityBaseId;
        ServCfg.MergeExpAddActivityId = (int)ProtocolData.MergeExpAddActivityId;
        ServCfg.ExpAddActivityId = (int)ProtocolData.ExpAddActivityId;

        // Festival sign-in, shop, drop and exp-add have extra numbered windows (2 and 3), each
        // with its own times and ids, stored beside the first set above.
        ServCfg.SetFestivalSignInStart2Time(new DateTime(ProtocolData.FestivalSignInStart2));
        ServCfg.SetFestivalSignInEnd2Time(new DateTime(ProtocolData.FestivalSignInEnd2));
        ServCfg.SignInActivityBaseId2 = (int)ProtocolData.SignInActivityBaseId2;

        ServCfg.SetFestivalShopStart2Time(new DateTime(ProtocolData.FestivalShopStart2));
        ServCfg.SetFestivalShopEnd2Time(new DateTime(ProtocolData.FestivalShopEnd2));
        ServCfg.FesShopActivityBaseId2 = (int)ProtocolData.FesShopActivityBaseId2;
        ServCfg.SetFestivalShopStart3Time(new DateTime(ProtocolData.FestivalShopStart3));
        ServCfg.SetFestivalShopEnd3Time(new DateTime(ProtocolData.FestivalShopEnd3));
        ServCfg.FesShopActivityBaseId3 = (int)ProtocolData.FesShopActivityBaseId3;

        ServCfg.SetFestivalDropStart2Time(new DateTime(ProtocolData.FestivalDropStart2));
        ServCfg.SetFestivalDropEnd2Time(new DateTime(ProtocolData.FestivalDropEnd2));
        ServCfg.ActivityIdDrop2 = ProtocolData.ActivityIdDrop2;
        ServCfg.FesDropActivityBaseId2 = ProtocolData.FesDropActivityBaseId2;
        ServCfg.SetFestivalDropStart3Time(new DateTime(ProtocolData.FestivalDropStart3));
        ServCfg.SetFestivalDropEnd3Time(new DateTime(ProtocolData.FestivalDropEnd3));
        ServCfg.ActivityIdDrop3 = ProtocolData.ActivityIdDrop3;
        ServCfg.FesDropActivityBaseId3 = ProtocolData.FesDropActivityBaseId3;

        ServCfg.SetExpAddStartTime2Time(new DateTime(ProtocolData.ExpAddStartTime2));
        ServCfg.SetExpAddEndTimeTime(new DateTime(ProtocolData.ExpAddEndTime2));
        ServCfg.ExpAddActivityId2 = ProtocolData.ExpAddActivityId2;
        //仙玉
        ServCfg.IsXianYuOpen = ProtocolData.IsXianYuOpenSpecified ? ProtocolData.IsXianYuOpen : false;
        // LingYuanGou is given a raw start day and day count, not DateTime values.
        ServCfg.SetLingYuanGouData(ProtocolData.LingYuanGouStartDay, ProtocolData.LingYuanGouDayDuration);


        //神渊
        GameManager.gameManager.PlayerDataPool.ShenYuData.Camp = ProtocolData.ShenYuCampSpecified ? ProtocolData.ShenYuCamp : 0;
        GameManager.gameManager.PlayerDataPool.ShenYuData.ShenYuMatchTime = ProtocolData.ShenYuMatchTimeSpecified ? ProtocolData.ShenYuMatchTime : 0;

        //等级奖励
        ServCfg.SetLevelRewardData(ProtocolData.LevelRewardStartDay, ProtocolData.LevelRewardDuration);

        ServCfg.LuckyRollStartTime = new DateTime(ProtocolData.LuckyRollStartTime);
        ServCfg.LuckyRollEndTime = new DateTime(ProtocolData.SetLuckyRollEndTime);
        ServCfg.LuckyRollABId = ProtocolData.LuckyRollABId;
        ServCfg.LuckyRollRefreshType = ProtocolData.LuckyRollRefreshType;

        ServCfg.ChickenLittleStartTime = new DateTime(ProtocolData.ChickenLittleStartTime);
        ServCfg.ChickenLittleEndTime = new DateTime(ProtocolData.ChickenLittleStopTime);
        ServCfg.ChickenLittleId = ProtocolData.ChickenLittleActId;

        ServCfg.ZhuTianBaoLunStartTime = new DateTime(ProtocolData.ZhuTianBaoLunStartTime);
        ServCfg.ZhuTianBaoLunEndTime = new DateTime(ProtocolData.ZhuTianBaoLunEndTime);

        ServCfg.CardTreasureHuntStartTime = new DateTime(ProtocolData.CardXunBaoActivityStartTime);
        ServCfg.CardTreasureHuntEndTime = new DateTime(ProtocolData.CardXunBaoActivityEndTime);
        ServCfg.FestivalShopActivityRefreshType3 = ProtocolData.FesShopActivityRefreshType3;
        ServCfg.CardTreasureHuntGroup = ProtocolData.CardXunBaoRewardId;

        ServCfg.CardRankActivityStartTime = new DateTime(ProtocolData.CardRankActivityStartTime);
        ServCfg.CardRankActivityEndTime = new DateTime(ProtocolData.CardRankActivityEndTime);
        // The continue time is also built with the tick constructor, so it is stored as a point in
        // time rather than as a span.
        ServCfg.CardRankActivityContinueTime = new DateTime(ProtocolData.CardRankActivityContinueTime);

        ServCfg.CardJiBanActivityStartTime = new DateTime(ProtocolData.CardJiBanActivityStartTime);
        ServCfg.CardJiBanActivityEndTime = new DateTime(ProtocolData.CardJiBanActivityEndTime);

        //情花大赏
        ServCfg.MarryPerfectLoverStart = new DateTime(ProtocolData.LoveCharmActivityStartTime);
        ServCfg.MarryPerfectLoverEnd = new DateTime(ProtocolData.LoveCharmActivityEndTime);
        ServCfg.MarryPerfectActivityType = ProtocolData.MarryActivityType;

        //上古遗迹活动
        ServCfg.ActivityTreasureHuntStart = new DateTime(ProtocolData.ArcheanRelicsStartTime);
        ServCfg.ActivityTreasureHuntEnd = new DateTime(ProtocolData.ArcheanRelicsStopTime);
        // This id is a fixed constant, not read from the message, unlike the start and end just
        // above.
        ServCfg.ActivityTreasureHuntId = 1500;

        //许愿星
        ServCfg.StarWishStartTime = new DateTime(ProtocolData.StarWishStartTime);
        ServCfg.StarWishEndTime = new DateTime(ProtocolData.StarWishEndTime);
        ServCfg.StarWishId = ProtocolData.StarWishEffActivityBaseId;
        ServCfg.StarWishWorldLevel = ProtocolData.StarWishWorldLevel;
        // StarWishGroup is overwritten only when present; otherwise it keeps its current value.
        if (ProtocolData.StarWishGroupSpecified)
            ServCfg.StarWishGroup = ProtocolData.StarWishGroup;

        // The red-bag window and id come from the TianCiHongFu fields; its activity type is set
        // separately on PlayerDataPool.AcRedBagData after the optional blocks below.
        ServCfg.AcRedBagStart = new DateTime(ProtocolData.TianCiHongFuStartTime);
        ServCfg.AcRedBagEnd = new DateTime(ProtocolData.TianCiHongFuEndTime);
        ServCfg.AcRedBagId = ProtocolData.TianCiHongFuEffActivityBaseId;
        ServCfg.GreetingCardStartTime = new DateTime(ProtocolData.GreetingCardStartTime);
        ServCfg.GreetingCardEndTime = new DateTime(ProtocolData.GreetingCardEndTime);
        ServCfg.GreetingCardId = ProtocolData.GreetingCardEffActivityBaseId;
        //万古奇宝活动
        ServCfg.AcWGQiBaoStartTime = new DateTime(ProtocolData.WnGuQiBaoActStartTime);
        ServCfg.AcWGQiBaoEndTime = new DateTime(ProtocolData.WnGuQiBaoActEndTime);

        ServCfg.IapGiftId = ProtocolData.DirectBuyGiftActId;
        ServCfg.IapGiftStartTime = new DateTime(ProtocolData.DirectBuyGiftStartTime);
        ServCfg.IapGiftEndTime = new DateTime(ProtocolData.DirectBuyGiftEndTime);

        ServCfg.NewIapGiftId = ProtocolData.NewDirectBuyGiftActId;
        ServCfg.NewIapGiftStartTime = new DateTime(ProtocolData.NewDirectBuyGiftStartTime);
        ServCfg.NewIapGiftEndTime = new DateTime(ProtocolData.NewDirectBuyGiftEndTime);

        ServCfg.StarCraftStartTime = new DateTime(ProtocolData.StarCraftStartTime);
        ServCfg.StarCraftEndTime = new DateTime(ProtocolData.StarCraftEndTime);
        ServCfg.IsShenYuOpen = ProtocolData.IsShenYuOpen;

        ServCfg.StarCraftActivityId = ProtocolData.StarCraftActivityId;
        ServCfg.StarCraftBaseId = ProtocolData.StarCraftBaseId;
        ServCfg.StarCraftGroup = ProtocolData.StarCraftGroup;

        ServCfg.TreasureHuntStartTime = new DateTime(ProtocolData.TreasureHuntStartTime);
        ServCfg.TreasureHuntEndTime = new DateTime(ProtocolData.TreasureHuntEndTime);

        //奇缘宝阁
        ServCfg.QiYuanBaoGeStartTime = new DateTime(ProtocolData.QiYuanBaoGeStartTime);
        ServCfg.QiYuanBaoGeEndTime = new DateTime(ProtocolData.QiYuanBaoGeEndTime);
        ServCfg.QiYuanBaoGeId = ProtocolData.QiYuanActivityBaseId;

        ServCfg.JuBaoPenStartTime = new DateTime(ProtocolData.JuBaoPenStartTime);
        ServCfg.JuBaoPenEndTime = new DateTime(ProtocolData.JuBaoPenEndTime);
        ServCfg.JuBaoPenId = ProtocolData.JuBaoPenActivityBaseId;

        //密境秘宝
        ServCfg.MiJuanShopStartTime = new DateTime(ProtocolData.MiJuanShopStartTime);
        ServCfg.MiJuanShopEndTime = new DateTime(ProtocolData.MiJuanShopEndTime);
        ServCfg.MiJuanShopActivityBaseId = ProtocolData.MiJuanShopActivityBaseId;
        ServCfg.MiBaoShopStartTime = new DateTime(ProtocolData.MiBaoShopStartTime);
        ServCfg.MiBaoShopEndTime = new DateTime(ProtocolData.MiBaoShopEndTime);
        ServCfg.MiBaoShopActivityBaseId = ProtocolData.MiBaoShopActivityBaseId;
        //心悟兑换
        ServCfg.XinWuExchangeStartTime = new DateTime(ProtocolData.XinWuExchangeStartTime);
        ServCfg.XinWuExchangeEndTime = new DateTime(ProtocolData.XinWuExchangeEndTime);
        ServCfg.XinWuExchangeActivityBaseId = ProtocolData.XinWuExchangeActivityBaseId;

        //黑卡
        ServCfg.BlackCardTicketStartTime = new DateTime(ProtocolData.BlackCardTicketStartTime);
        ServCfg.BlackCardTicketEndTime = new DateTime(ProtocolData.BlackCardTicketEndTime);
        ServCfg.BlackCardBonusStartTime = new DateTime(ProtocolData.BlackCardBonusStartTime);
        ServCfg.BlackCardBonusEndTime = new DateTime(ProtocolData.BlackCardBonusEndTime);

        ServCfg.QiYuanBaoGeFreshType = ProtocolData.QiYuanBaoGeRefreshType;

        ServCfg.DirectPurchaseActivities = ProtocolData.DirectPurchaseActivities;

        ServCfg.DirectBuyActivitys = ProtocolData.DirectBuyActivitys;
        ServCfg.NewRechargeActivities = ProtocolData.RechargeActivitys;
        ServCfg.MergeConsumeActivitys = ProtocolData.MergeRankActivitys;

        ServCfg.BaiWanJiJieStartTime = new DateTime(ProtocolData.BaiWanActivityStartTime);
        ServCfg.BaiWanJiJieEndTime = new DateTime(ProtocolData.BaiWanActivityEndTime);
        ServCfg.BaiWanJiJieRefreshType = ProtocolData.BaiWanJiJieRefreshType;
        ServCfg.BaiWanJiJieStartTime2 = new DateTime(ProtocolData.BaiWanActivityStartTime2);
        ServCfg.BaiWanJiJieEndTime2 = new DateTime(ProtocolData.BaiWanActivityEndTime2);
        ServCfg.BaiWanJiJieRefreshType2 = ProtocolData.BaiWanJiJieRefreshType2;
        // ChongJiActivity is replaced only when the message carries it.
        if (ProtocolData.ChongJiGiftActivitySpecified)
        {
            ServCfg.ChongJiActivity = ProtocolData.ChongJiGiftActivity;
        }

        //祈天活动
        if (ProtocolData.ActivityPraySpecified)
        {
            // All five prayer values are read from the nested ActivityPray object only when it is
            // flagged present, so they change together. When it is absent, the current prayer
            // settings stay.
            ServCfg.ActivityPrayActivityId = ProtocolData.ActivityPray.ActivityId;
            ServCfg.ActivityPrayBaseId = ProtocolData.ActivityPray.BaseId;
            ServCfg.ActivityPrayWorldLevel = ProtocolData.ActivityPray.WorldLv;
            ServCfg.ActivityPrayStartTime = new DateTime(ProtocolData.ActivityPray.StartTime);
            ServCfg.ActivityPrayEndTime = new DateTime(ProtocolData.ActivityPray.EndTime);
        }

        // Each Jian, RongYao and NiuDanJi field has its own Specified flag. A message can
        // therefore update, say, a start time while the end time and base id keep their current
        // values.
        if (ProtocolData.JianActivityBaseIdSpecified)
        {
            ServCfg.JianActivityBaseId = ProtocolData.JianActivityBaseId;
        }

        if (ProtocolData.JianBaoGeStartTimeSpecified)
        {
            ServCfg.JianBaoGeStartTime = new DateTime(ProtocolData.JianBaoGeStartTime);
        }

        if (ProtocolData.JianBaoGeEndTimeSpecified)
        {
            ServCfg.JianBaoGeEndTime = new DateTime(ProtocolData.JianBaoGeEndTime);
        }

        if (ProtocolData.RongYaoLotteryActivityBaseIdSpecified)
        {
            // RongYao lottery fields are stored under the DZGDraw properties.
            ServCfg.DZGDrawActivityBaseId = ProtocolData.RongYaoLotteryActivityBaseId;
        }

        if (ProtocolData.RongYaoLotteryStartTimeSpecified)
        {
            ServCfg.DZGDrawStartTime = new DateTime(ProtocolData.RongYaoLotteryStartTime);
        }

        if (ProtocolData.RongYaoLotteryEndTimeSpecified)
        {
            ServCfg.DZGDrawEndTime = new DateTime(ProtocolData.RongYaoLotteryEndTime);
        }
        if (ProtocolData.RongYaoLotteryParmsecSpecified)
        {
            ServCfg.DZGDrawActivityIndex = ProtocolData.RongYaoLotteryParmsec;
        }
        
        if (ProtocolData.NiuDanJiActivityBaseIdSpecified)
        {
            ServCfg.NiuDanJiActivityBaseId = ProtocolData.NiuDanJiActivityBaseId;
        }

        if (ProtocolData.NiuDanJiStartTimeSpecified)
        {
            ServCfg.NiuDanJiStartTime = new DateTime(ProtocolData.NiuDanJiStartTime);
        }

        if (ProtocolData.NiuDanJiEndTimeSpecified)
        {
            ServCfg.NiuDanJiEndTime = new DateTime(ProtocolData.NiuDanJiEndTime);
        }

        //扎蛋活动时间

        GameManager.gameManager.PlayerDataPool.ActivityZaDanData.SetZaDanActivitysByMessage(ProtocolData.ZaDanActivitys);

        //天赐红包
        GameManager.gameManager.PlayerDataPool.AcRedBagData.SetAcRedBagType(ProtocolData.TianCiHongFuactType);
        //通知活动时间刷新界面
        CEventManager.Instance.FireEvent(EEventType.Event_OnGCServerConfigBack);
    }
}
