/*
 * Copies the login snapshot into the player data pool and a few managers in one pass, grouped by
 * system. Most fields are plain assignments. List-shaped data goes through per-entry loops or the
 * store's own fill call. Optional parts are applied only when their Specified flag is set, and
 * otherwise the previous value stays. Order matters where a later call reads back what an earlier
 * line stored, as with the bag and warehouse sizes. No event is fired here, so views must read
 * these values after the handler has run.
 */
using Shark;

/// <summary>
/// The role's base data, sent once at login: each field goes to the store that holds it, through
/// the store's own fill method where it has one. Sub-messages the server leaves out are skipped.
/// Fields with no store on this client are left.
/// </summary>
public class GC_UserBaseDataHandler
{
    public static void Execute(object msg)
    {
        // Any other message type, or null, makes the cast yield null, and the handler then does
        // nothing.
        GC_UserBaseData data = msg as GC_UserBaseData;
        if (data == null)
            return;
        // The pool is fetched once and reused for every write below.
        PlayerData pool = GameManager.gameManager.PlayerDataPool;

        // Bag and warehouse
        pool.BagSizeDefault = data.BagSizeDefault;
        pool.BagSizeYBUnlock = data.BagSizeYBUnlocked;
        pool.WarehouseSizeUnLocked = data.WarehouseSizeUnlocked;
        // TotalBagSize and TotalWarehouseSize are read from the pool only after the three size
        // fields above are stored, so both containers are sized with this message's values.
        pool.BackPack.SetContainerSize(pool.TotalBagSize);
        pool.WarehouseData.InitWarehouseData(pool.TotalWarehouseSize);

        // Realm
        pool.RealmData.UpdateData(true, (eBigLevel)data.m_RealmBigLevel, (eSmallLevel)data.m_RealmSmallLevel, data.m_RealmExp, 0);
        // Practice levels are applied by id, one entry at a time, after the realm level itself; an
        // empty list leaves the practice data untouched.
        for (int i = 0; i < data.RealmPracticeDataList.Count; i++)
            pool.RealmData.UpdateRealmPracticeData(data.RealmPracticeDataList[i].RealmPracticeId, data.RealmPracticeDataList[i].RealmPracticeLevel);
        pool.RealmAddAttributeID = data.RealmAddAttributeID;

        // Experience
        pool.AttrData.CurExp = data.Exp;
        pool.AttrData.OffLineExp = data.OffLineExp;

        // Body, equipment and skills
        pool.CuiTiLvl = data.CuiTiLvl;
        pool.CuiTiExp = data.CuiTiExp;
        pool.TattoolLvl = data.TattoolLvl;
        pool.SmeltBodyList = data.SmeltBody;
        pool.SmeltBodyElementList = data.SmeltBodyElement;
        pool.GodEquipStrengthenList = data.GodEquipStrengthen;
        pool.EquipStrengthenLvl = data.EquipStrengthenLvl;
        pool.EquipStrengthenExp = data.EquipStrengthenExp;
        pool.EquipShenBingLevel = data.EquipShenBingLevel;
        pool.EquipBaoShiLevel = data.EquipBaoShiLevel;
        pool.EquipXiLianAttrAndValue = data.EquipXiLianAttrAndValue;
        pool.GodEngineryLvl = data.GodEngineryLvl;
        pool.GodEngineryExp = data.GodEngineryExp;
        pool.FillEquipSuiStoneData(data.EquipSuitStoneDat);
        pool.FillEquipFusionData(data.EquipFusionData);
        pool.PassiveSkillList = data.PassiveSkillList;
        pool.InitChangeShenTongInfo(data.ChangeShenTongInfo);
        pool.ActiveChangeShenTongId = data.ActiveChangeShenTongId;
        // ShenTong ids are added one by one rather than assigned as a list, so nothing here
        // removes ids the pool already held.
        for (int i = 0; i < data.ActiveShenTongId.Count; i++)
            pool.AddShenTongId(data.ActiveShenTongId[i]);
        pool.ProcessingChangeJobLevel = data.ProcessingChangeJobLevel;
        pool.ProcessingChangeJobStage = data.ProcessingChangeJobStage;
        // Optional sub-messages are guarded by their Specified flag; when it is false the pool
        // keeps whatever it held before this message.
        if (data.ChangeJobEightUserDataSpecified)
            pool.ChangeJobEightUserData = data.ChangeJobEightUserData;
        // The star soul level and experience are set first, then each listed star soul gets its
        // own level by id.
        pool.StarSoulData.SetLevelAnExp(data.StarSoulLevel, data.StarSoulCurExp);
        for (int i = 0; i < data.StarSoulData.Count; i++)
            pool.StarSoulData.SetStarSoulLevel(data.StarSoulData[i].Id, data.StarSoulData[i].Level);
        if (data.StarSoulAndHunJiangDataSpecified)
            pool.StarSoulData.AddYokeData(data.StarSoulAndHunJiangData.HunJiangJiBanList);
        // Suit and collection entries are added per entry, and the current suit and collection
        // indexes are then set from the top-level fields.
        for (int i = 0; i < data.EquipActiveData.Count; i++)
            pool.SuitEquipData.AddEquipSuitEquipData(data.EquipActiveData[i]);
        for (int i = 0; i < data.EquipFavActiveData.Count; i++)
            pool.SuitEquipData.AddCollectionSuitEquipData(data.EquipFavActiveData[i]);
        pool.SuitEquipData.CurrentEquipIndex = data.CurrentEquipIndex;
        pool.SuitEquipData.CurrentFavIndex = data.CurrentFavIndex;
        if (data.FanLiFuDataSpecified)
            pool.CollectSuitData = data.FanLiFuData;
        pool.SelStarSkyIndex = data.SelStarSkyIndex;

        // Wings
        if (data.WingIdSpecified)
            pool.WingData.WingId = data.WingId;
        // Wing units are applied per entry even when WingIdSpecified is false, so a missing wing
        // id does not hold them back.
        for (int i = 0; i < data.WingUnits.Count; i++)
            pool.WingData.SetWingUnit(data.WingUnits[i]);

        // Pet
        if (data.PetDataSpecified)
            pool.PetData.Init(data.PetData);
        for (int i = 0; i < data.PetSoulStone.Count; i++)
            pool.PetSoulStoneData.SetPetSoulStoneLevel(data.PetSoulStone[i].Id, data.PetSoulStone[i].Level);
        // Unlike PetData, the ShengLing list is passed on without a Specified check.
        pool.PetData.FillShengLingData(data.ShengLingDataList);

        // Growth systems
        if (data.BloodDataSpecified)
            pool.BloodData.InitBloodData(data.BloodData);
        if (data.RuneDataSpecified)
            pool.RuneData.Init(data.RuneData);
        pool.FreeRunesTreasureTime = data.FreeRunesTreasureTime;
        if (data.AvatarDataSpecified)
            pool.AvatarData.Init(data.AvatarData);
        pool.JuHunData.Init(data.JuHunData);
        if (data.ShenShouDataSpecified)
            pool.ShenShouData.Init(data.ShenShouData);
        pool.ShenShouData.InitShouHuangXiData(data.ShouHuangXiData);
        // The artifact list and the selection come from the same optional sub-message, so they
        // change together or not at all.
        if (data.ArtifactDataSpecified)
        {
            pool.ArtifactData.SetArtifactList(data.ArtifactData.ArtifactList);
            pool.ArtifactData.SelectList = data.ArtifactData.SelectList;
        }
        if (data.BenYuanDataSpecified)
            pool.BenYuanData.FillBenYuanData(data.BenYuanData.BagList, data.BenYuanData.EquipList);
        pool.LingBaoData.Init(data.LingBaoData);
        if (data.JieYuanDataSpecified)
            pool.JieYuanData.FillJieYuanData(data.JieYuanData);
        pool.JieSoulStoneData.Init(data.JieSoulStone);
        pool.XingHunData.FillXingHunData(data.XingHunData);
        pool.NextFreeXHWishTick = data.NextFreeXHWishTick;
        pool.LingGangData.Init(data.LingGangData);
        if (data.LingGangXuLingDataSpecified)
            pool.LingGangData.SyncLGXuLingData(data.LingGangXuLingData);
        if (data.JiLingDataSpecified)
            pool.JiLingData.InitJiLing(data.JiLingData);
        // The TianFu units and UnUsePoint are taken as a pair from one optional sub-message.
        if (data.TianFuDataSpecified)
        {
            pool.TianFuData.TianFuList = data.TianFuData.TianFuUnitList;
            pool.TianFuData.UnusePoint = data.TianFuData.UnUsePoint;
        }
        if (data.YuanShenDataSpecified)
            pool.YuanShenData.InitYuanShenData(data.YuanShenData);
        // The ShenZhiTelvarel data also goes into the YuanShen store, under its own flag.
        if (data.ShenZhiTelvarelDataSpecified)
            pool.YuanShenData.InitShenZhiTelvarelData(data.ShenZhiTelvarelData);
        if (data.ShenShiDataSpecified)
            pool.ShenShiData.Init(data.ShenShiData.UsedPoint, data.ShenShiData.ShenShiUnitList, data.ShenShiData.ShenShiSystemList);
        pool.ShenZhuangData.Init(data.ShenZhuangData);
        pool.GuShenData.SetData(data.OldGodData);
        // Destiny data goes to TheDestinyManager on GameManager, not to the pool.
        GameManager.gameManager.TheDestinyManager.SetServerData(data.DestinyData);
        // Each seven-star level entry is synced by its id through GameManager.SevenStarData;
        // without the sub-message nothing there changes.
        if (data.SevenStartDataSpecified)
            for (int i = 0; i < data.SevenStartData.SevenStartLevelData.Count; i++)
                GameManager.gameManager.SevenStarData.SyncSevenStarDataById(data.SevenStartData.SevenStartLevelData[i]);
        // Dreamland base entries are applied before fetter entries, both into ShenWangDianData.
        if (data.DreamlandSpecified)
        {
            for (int i = 0; i < data.Dreamland.Base.Count; i++)
                pool.ShenWangDianData.UpdateDreamlandBaseData(data.Dreamland.Base[i]);
            for (int i = 0; i < data.Dreamland.Fetter.Count; i++)
                pool.ShenWangDianData.UpdateDreamlandFetterData(data.Dreamland.Fetter[i]);
        }
        // The ZhenFa store is initialised with the player's own ZhenFa id as well as the data.
        pool.ZhenFaData.InitData(data.ZhenFaData, data.SelfZhenFaId);
        pool.TeamShipData.AddData(data.TeamShipData);
        pool.EmotionData.Init(data.EmotionData);
        pool.FillStarWishBottleData(data.StarWishBottleData);
        pool.FillGreetingCardList(data.GreetingCardList);

        // Marriage
        if (data.MarryGiftInfoSpecified)
            pool.MarryBaseData.InitMyGiftInfo(data.MarryGiftInfo);
        if (data.MarryGiftPatInfoSpecified)
            pool.MarryBaseData.InitPartnerGiftInfo(data.MarryGiftPatInfo);
        if (data.MarryXinWuInfoSpecified)
            pool.MarryBaseData.InitMarryXinWuInfo(data.MarryXinWuInfo);

        // Guild
        pool.GuildId = data.GuildId;
        pool.GuildSceneInstId = data.GuildSceneInstId;
        if (data.GuildAlertSpecified)
            pool.GuildAlert = data.GuildAlert;
        pool.CurrentGuildContribute = data.CurContribute;
        pool.FrozenContribute = data.FrozenContribute;
        pool.ApplyGuildId = data.ApplyGuildId;
        pool.InviteGuildId = data.InviteGuildId;

        // VIP and recharge
        if (data.VipInfoSpecified)
        {
            // VIP level, experience and time come from one optional sub-message and are written
            // together, while OldVipLvl below is always written.
            pool.VipLvl = data.VipInfo.VIPLvl;
            pool.VipExp = data.VipInfo.VIPExp;
            pool.VipTime = data.VipInfo.VIPTime;
        }
        pool.OldVipLvl = data.OldVipLvl;
        pool.YueKaStage = data.YueKaStage;
        pool.RechargeGiftTime = data.RechargeGiftTime;
        pool.TotalOnlineBeforeRecharge = data.TotalOnlineBeforeRecharge;
        pool.FirstRechargeTime = data.FirstRechargeDate;
        pool.SetLvlGiftLimit(data.LvlGiftLimit);
        pool.SetActRankData(data.ActRankData);

        // Shops
        pool.RandomShopData = data.RandomShopInfo;
        pool.PurchaseInfo = data.PurchaseInfo;
        pool.LimitShopInfo = data.LimitItemInfo;
        pool.CurPur = data.CurRandomPurchaseInfo;
        pool.TelvarelXiXianGouData = data.TelvarelXiXianGouData;
        // The discount list is emptied and refilled in place. A repeated login message therefore
        // replaces its entries instead of appending to them, and code holding the list sees the
        // new contents.
        pool.ZheKouShangDianData.Clear();
        pool.ZheKouShangDianData.AddRange(data.ZheKouShangDianData);
        pool.QiYuanBaoGeFreeEndTime = data.QiYuanBaoGeFreeEndTime;

        // Mails and the rest
        pool.Mails = data.Mails;
        // The offline reward from before stays when OffLineData is not sent.
        if (data.OffLineDataSpecified)
            pool.OffLineReward = data.OffLineData;
        pool.NextFreeWishTick = data.NextFreeWishTick;
        pool.LastDeathTime = data.LastDeathTime;
        pool.SilenceTime = data.SilenceTime;
        pool.CollectActivityEnd = data.CollectActivityEnd;
        pool.PlayerCreateTime = data.CreatePlayerTime;
        pool.Poses = data.Poses;
        pool.CurStorySceneId = data.CurStorySceneId;
        pool.ScenePoint = data.ScenePoint;
        // LongTimeTickStruct is replaced only when the server sends it.
        if (data.LongTimeTickStructSpecified)
            pool.LongTimeTickStruct = data.LongTimeTickStruct;
    }
}
