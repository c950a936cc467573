/*
 * Holds the player's appearance collection: skin units keyed by id, equipped cloth, weapon and
 * hair ids, avatar level and experience, and a list of newly obtained ids for red-dot hints. Init
 * fills it from a server snapshot and UpdateAvatarUnit merges later changes, while AddUnGetAvatar
 * and DelAvatarUnit add table-built placeholder units for skins the player lacks. Equip setters
 * forward each id to FittingManager, and the try-on getters read ids back from it. Most remaining
 * methods answer UI questions, such as which colors to show and whether decompose, unlock or
 * star-upgrade materials are in the backpack.
 */
using Games.Item;

using System.Collections.Generic;
using UnityEngine;

using Shark;


public class AvatarData
{
    /// <summary>
    /// Equip ids start at -1 until Init or a setter assigns a value.
    /// </summary>
    int m_EquipClothId = -1;
    int m_EquipWeapon = -1;
    int m_EquipHairId = -1;

    int m_AvatarLevel;
    int m_AvatarExp;

    /// <summary>
    /// m_AvatarDict and m_AvatarUnitLst hold the same units and are changed together only through
    /// AddAvatarUnit and RemoveAvatarUnit; the list keeps insertion order for display.
    /// </summary>
    Dictionary<int, AvatarUnit> m_AvatarDict = new Dictionary<int, AvatarUnit>();
    List<AvatarUnit> m_AvatarUnitLst = new List<AvatarUnit>();
    /// <summary>
    /// Ids recorded by AddGetNewAvatar, which only accepts ids whose fitting type is PetFitting.
    /// </summary>
    List<int> m_GetNewAvatarList = new List<int>();
    /// <summary>
    /// Returns the live list, not a copy, so callers see later adds and removals.
    /// </summary>
    public List<AvatarUnit> GetAvatarLst()
    {
        return m_AvatarUnitLst;
    }

    public Dictionary<int, AvatarUnit> GetAvatarDict()
    {
        return m_AvatarDict;
    }

    /// <summary>
    /// Try-on ids live in FittingManager, not in this class, so these getters always reflect its
    /// current state.
    /// </summary>
    public int TryClothId
    {
        get { return Singleton<FittingManager>.Instance.GetTryId(EFittingType.ClothFitting); }
    }

    public int TryWeaponId
    {
        get { return Singleton<FittingManager>.Instance.GetTryId(EFittingType.WeaponFitting);}
    }

    public  int TryHairId
    {
        get { return Singleton<FittingManager>.Instance.GetTryId(EFittingType.HairFitting);}
    }


    public int EquipClothId
    {
        get { return m_EquipClothId; }
        // Each equip setter also pushes the id to FittingManager, so assigning the property rather
        // than the field is what keeps the two in step.
        set
        {
            m_EquipClothId = value;
            Singleton<FittingManager>.Instance.SetEquipId(EFittingType.ClothFitting, m_EquipClothId);
        }
    }

    public int EquipWeaponId
    {
        get { return m_EquipWeapon; }
        set
        {
            m_EquipWeapon = value;
            Singleton<FittingManager>.Instance.SetEquipId(EFittingType.WeaponFitting, m_EquipWeapon);
        }
    }

    public int EquipHairId
    {
        get { return m_EquipHairId; }
        set
        {
            m_EquipHairId = value;
            Singleton<FittingManager>.Instance.SetEquipId(EFittingType.HairFitting, m_EquipHairId);
        }
    }

    public int AvatarLevel
    {
        get { return m_AvatarLevel; }
        set { m_AvatarLevel = value; }
    }

    public int AvatarExp
    {
        get { return m_AvatarExp; }
        set { m_AvatarExp = value; }
    }


    /// <summary>
    /// Adds to the dictionary and list together; a duplicate id is ignored, so the first unit for
    /// an id is kept.
    /// </summary>
    private void AddAvatarUnit(AvatarUnit vUnit)
    {
        if (!m_AvatarDict.ContainsKey(vUnit.Id))
        {
            m_AvatarDict.Add(vUnit.Id, vUnit);
            m_AvatarUnitLst.Add(vUnit);
        }
    }

    /// <summary>
    /// Equip ids go through the properties so FittingManager is updated as well. Owned units are
    /// added in snapshot order and any repeated id after the first is dropped.
    /// </summary>
    public void Init(SMDAvatarData vAvatarData)
    {
        EquipClothId  = vAvatarData.SelectModelId;
        EquipWeaponId = vAvatarData.SelectWeaponId;
        EquipHairId   = vAvatarData.SelectHairId;

        for (int i = 0; i < vAvatarData.AvatarUnits.Count; i++)
        {
            SMDAvatarUnit vAvatarUnit = vAvatarData.AvatarUnits[i];
            AddAvatarUnit(new AvatarUnit(vAvatarUnit));
        }

        AvatarLevel = vAvatarData.AvatarLevel;
        AvatarExp = vAvatarData.AvatarExp;
    }
    public void SetLevelAndExp(int nLevel,int nExp)
    {
        AvatarLevel = nLevel;
        AvatarExp = nExp;
    }
    /// <summary>
    /// Adds a placeholder unit (UnGet true) for every skin table row the player does not own whose
    /// OccupationLimit and SexLimit match the player's MenPai and Sex; owned ids are skipped, so
    /// calling it again adds nothing new.
    /// </summary>
    public void AddUnGetAvatar()
    {
        List<Tab_PlayerSkinBase> vAllSkinTab = DataInstance<Tab_PlayerSkinBase>.Instance.ListData;
        for (int i = 0; i < vAllSkinTab.Count; i++)
        {
            if (!m_AvatarDict.ContainsKey(vAllSkinTab[i].ID))
            {
                Tab_PlayerSkinBase skinTab = vAllSkinTab[i];
                RoleAttrData attrData = GameManager.gameManager.PlayerDataPool.AttrData;
                if (skinTab.OccupationLimit == attrData.MenPai && skinTab.SexLimit == attrData.Sex)
                {
                    AvatarUnit vAvatar = new AvatarUnit(skinTab);
                    AddAvatarUnit(vAvatar);
                }
            }
        }
    }
    /// <summary>
    /// Replaces an owned unit with a table-built placeholder for the same id, so the skin stays
    /// listed as not obtained; the placeholder moves to the end of the list. Unknown ids do
    /// nothing, and if no table row exists the unit is only removed.
    /// </summary>
    public void DelAvatarUnit(int nId)
    {
        if (m_AvatarDict.ContainsKey(nId))
        {
            RemoveAvatarUnit(nId);
           Tab_PlayerSkinBase skinTab=  DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(nId);
           if (skinTab != null)
           {
               AvatarUnit vAvatar = new AvatarUnit(skinTab);
               AddAvatarUnit(vAvatar);
           }
        }
    }

    public AvatarUnit GetAvatarUnit(int nId)
    {
        AvatarUnit vUnit;
        if (m_AvatarDict.TryGetValue(nId, out vUnit))
        {
            return vUnit;
        }
        return null;
    }

    /// <summary>
    /// Maps an item id to a skin id by dropping the last digit and adding Sex - 1; for item 12345
    /// and Sex 2, (12345/10)*10 + 2 - 1 = 12341. Returns null if no unit has that id.
    /// </summary>
    public AvatarUnit GetAvatarUnitByItemId(int nItemId)
    {
        int skinId = (nItemId/10) * 10 + GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1;
        return GetAvatarUnit(skinId);
    }


    public AvatarUnit GetTryClothUnit()
    {
        return GetAvatarUnit(TryClothId);
    }

    public AvatarUnit GetTryWeaponUnit()
    {
        return GetAvatarUnit(TryWeaponId);
    }

    /// <summary>
    /// Null when either the avatar or the part is not found.
    /// </summary>
    public AvatarPartUnit GetAvatarPartUnit(int nId, int nPartId)
    {
        AvatarUnit vUnit = GetAvatarUnit(nId);
        if (vUnit != null)
            return vUnit.GetPartUnit(nPartId);
        return null;
    }

    private void RemoveAvatarUnit(int nId)
    {
        AvatarUnit vUnit;
        if (m_AvatarDict.TryGetValue(nId, out vUnit))
        {
            m_AvatarDict.Remove(nId);
            m_AvatarUnitLst.Remove(vUnit);
        }
    }

    /// <summary>
    /// An existing unit is updated in place; an unknown id becomes a new owned unit and is offered
    /// to the new-avatar list, which keeps it only for pet fittings.
    /// </summary>
    public void UpdateAvatarUnit(SMDAvatarUnit vAvatarUnit)
    {
        int nAvatarUnitId = vAvatarUnit.Id;

        if (m_AvatarDict.ContainsKey(nAvatarUnitId))
        {
            m_AvatarDict[nAvatarUnitId].UpdateAvatarUnit(vAvatarUnit);
        }
        else
        {
            AddAvatarUnit(new AvatarUnit(vAvatarUnit));
            AddGetNewAvatar(vAvatarUnit.Id);
        }
    }

    /// <summary>
    /// The list comes from MyListPool and is handed to the caller. Ids that are not in the
    /// collection add nothing, so it holds zero to three entries, in cloth, weapon, hair order.
    /// </summary>
    public List<AvatarColorInfo> GetUIAvatarInfo()
    {
        List<AvatarColorInfo> vAvatarColorInfoLst = MyListPool<AvatarColorInfo>.Get();
        FillAvatarInfo(vAvatarColorInfoLst, Singleton<FittingManager>.Instance.GetTryId(EFittingType.ClothFitting));
        FillAvatarInfo(vAvatarColorInfoLst, Singleton<FittingManager>.Instance.GetTryId(EFittingType.WeaponFitting));
        FillAvatarInfo(vAvatarColorInfoLst, Singleton<FittingManager>.Instance.GetTryId(EFittingType.HairFitting));
        return vAvatarColorInfoLst;
    }

    /// <summary>
    /// Builds one entry with the skin table's model id and one part per non-null part unit,
    /// carrying its current Color.
    /// </summary>
    private void FillAvatarInfo(List<AvatarColorInfo> vList, int nId)
    {
        AvatarUnit vUnit;
        if (m_AvatarDict.TryGetValue(nId, out vUnit))
        {
            Tab_PlayerSkinBase vAvatarBaseTab = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(vUnit.Id);
            AvatarColorInfo vColorInfo = new AvatarColorInfo();
            vColorInfo.ModelId = vAvatarBaseTab.ModelID;
            //Part
            foreach (int vKey in vUnit.DictAvatarParts.Keys)
            {
                AvatarPartUnit vPartUnit = vUnit.DictAvatarParts[vKey];
                if (vPartUnit != null)
                {
                    AvatarPart vPart = new AvatarPart();
                    vPart.PartId = vPartUnit.PartId;
                    vPart.Color = vPartUnit.Color;
                    vColorInfo.Part.Add(vPart);
                }
            }
            vList.Add(vColorInfo);
        }
    }

    /// <summary>
    /// Only reverts pending color edits on each unit through CleanUp; no unit is removed and level,
    /// exp and equip ids are untouched.
    /// </summary>
    public void Reset()
    {
        foreach (int vKey in m_AvatarDict.Keys)
        {
            AvatarUnit vUnit = m_AvatarDict[vKey];
            if (vUnit != null)
                vUnit.CleanUp();
        }
    }

    /// <summary>
    /// True while any id remains in the new-avatar list.
    /// </summary>
    public bool CanShowNewAvatarRedPoint()
    {
        if (m_GetNewAvatarList.Count > 0)
            return true;
        return false;
    }

    public void RemoveGetNewAvatar(int nId)
    {
        m_GetNewAvatarList.Remove(nId);
    }

    /// <summary>
    /// Ids with no Tab_FittingBase row, or whose type is not PetFitting, are ignored; an id already
    /// present is not added twice.
    /// </summary>
    public void AddGetNewAvatar(int nId)
    {
        Tab_FittingBase vData = DataInstance<Tab_FittingBase>.Instance.GetDataById(nId);
        if (vData == null)
            return;
        if (vData.Type != (int)EFittingType.PetFitting)
            return;

        if (!m_GetNewAvatarList.Contains(nId))
            m_GetNewAvatarList.Add(nId);
    }

    public bool IsGetNewAvatar(int nId)
    {
        return m_GetNewAvatarList.Contains(nId);
    }

    /// <summary>
    /// Looks up each recorded id's fitting type and returns true on the first match with nType.
    /// </summary>
    public bool CanShowGetNewAvatarRedPoint(int nType)
    {
        for (int i = 0; i < m_GetNewAvatarList.Count; i++)
        {
            Tab_FittingBase vData = DataInstance<Tab_FittingBase>.Instance.GetDataById(m_GetNewAvatarList[i]);
            if (vData != null && nType == vData.Type)
                return true;
        }
        return false;
    }

    //玩家外观分解红点
    public bool CanShowDecomposeRedPoint()
    {
        // No level-up row for the next level (for example level 10 looks up row 11) means nothing
        // is shown, before the backpack is scanned.
        Tab_PlayerSkinLevelUp vTab = DataInstance<Tab_PlayerSkinLevelUp>.Instance.GetDataById(AvatarLevel + 1);
        if (vTab == null)
            return false;

        List<CItem> vLst = GameManager.gameManager.PlayerDataPool.m_oBackPack.m_Items;
        for (int i = 0; i < vLst.Count; i++)
        {
            CItem vItem = vLst[i];
            // Red-point mode skips box and image items, so only the avatar, wing and pet-mount
            // rules can light it.
            if (CanDecomposeItem(vItem, true))
                return true;
        }
        return false;
    }

    /// <summary>
    /// Checks the item's UseLogicId against each rule in turn and returns on the first match.
    /// Avatar and wing items qualify when the matching owned unit has ExpireTime below zero;
    /// pet-mount items qualify when the mount in UseParam is active.
    /// </summary>
    public bool CanDecomposeItem(CItem vItem, bool bIsForRedPoint)
    {
        if (vItem.m_vItemInfo == null)
        {
            if (vItem.GetCommonItemTab == null)
                return false;
        }
        
        if (vItem.m_vItemInfo.UseLogicId == (int)SC_ACTION_TYPE.SCATE_AVATAR)
        {
            AvatarUnit vUnit = GetAvatarUnitByItemId(vItem.ItemId);
            if (vUnit != null)
            {
                if (vUnit.ExpireTime < 0)
                    return true;
            }
        }

        if (vItem.m_vItemInfo.UseLogicId == (int)SC_ACTION_TYPE.SCATE_WING_AVATAR)
        {
            // Wing units are looked up by the item id with its last digit set to zero, for example
            // 45678 becomes 45670.
            SMDWingUnit vWingUnit = GameManager.gameManager.PlayerDataPool.m_wingData.GetWingUnit(vItem.ItemId / 10 * 10);
            if (vWingUnit != null)
            {
                if (vWingUnit.ExpireTime < 0)
                    return true;
            }
        }

        //宠物坐骑激活
        if (vItem.m_vItemInfo.UseLogicId == (int)SC_ACTION_TYPE.SCATE_PET_MOUNT)
        {
            if (GameManager.gameManager.PlayerDataPool.m_PetData.IsActiveMount(vItem.m_vItemInfo.UseParam))
            {
                return true;
            }
        }

        // Box, intimacy box and add-image items count as decomposable only outside the red-point
        // check.
        if (!bIsForRedPoint)
        {
            if (vItem.m_vItemInfo.UseLogicId == (int)SC_ACTION_TYPE.SCATE_OPEN_BOX)
                return true;
            if (vItem.m_vItemInfo.UseLogicId == (int)SC_ACTION_TYPE.SCATE_INTIMACY_OPEN_BOX)
                return true;

            if (vItem.m_vItemInfo.UseLogicId == (int)SC_ACTION_TYPE.SCATE_ADD_IMAGE)
                return true;
        }

        return false;
    }

    //显示人型
    public int GetTabFakeObjIndexByMenPai()
    {
        // Maps the main player's MenPai, and Sex for two of them, to a column 0 to 5 in per-class
        // item lists such as UpdateItemList; with no main player or an unlisted MenPai it returns
        // 0.
        if (Singleton<ObjManager>.Instance.MainPlayer == null) return 0;
        switch (Singleton<ObjManager>.Instance.MainPlayer.MenPai)
        {
            case (int)Men_Pai.Men_Pai_CangJian:
                return 0;
            case (int)Men_Pai.Men_Pai_ChangGe:
                return 1;
            case (int)Men_Pai.Men_Pai_XuanMing:
                if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == (int)XC_SEX.SEX_MALE)
                {
                    return 2;
                }
                return 3;
            case (int)Men_Pai.Men_Pai_LuoCha:
                if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == (int)XC_SEX.SEX_MALE)
                {
                    return 4;
                }
                return 5;
        }
        return 0;
    }

    //融曜技能融魂共享
    public bool CheckRongYaoAwakeRedPoint()
    {
        // Returns early with no main player, which RongYaoAwakeGetTabFakeObjIndexByMenPai needs
        // since it reads MainPlayer directly.
        if (Singleton<ObjManager>.Instance.MainPlayer == null)
            return false;

        List<SMDWuShuangSuit> vDatas = GameManager.gameManager.PlayerDataPool.RongYaoAwakeData;

        for (int i = 0; i < vDatas.Count; i++)
        {
            Tab_RongYaoCollectionAwake vSuitData = DataInstance<Tab_RongYaoCollectionAwake>.Instance.GetDataById(vDatas[i].BaseID);

            bool bFinishedAwake = false;
            // With no SuitID the first stage is assumed, for example Id 3 gives 301; a positive
            // SuitID marks the awake step done and is used instead.
            int nSuitId = vSuitData.Id * 100 + 1;
            if (vDatas[i].SuitID > 0)
            {
                bFinishedAwake = true;
                nSuitId = vDatas[i].SuitID;
            }

            // Stage Id * 100 + 6 (306 for Id 3) ends the chain and lights nothing; before awake,
            // AwakeItemList costs are checked, after it the Tab_RongYaoCollectionUpdate row for
            // the current stage.
            bool bFinishedZhenYue = nSuitId == vSuitData.Id * 100 + 6;

            if (bFinishedZhenYue == false)
            {
                if (bFinishedAwake)
                {
                    Tab_RongYaoCollectionUpdate vTab =
                        DataInstance<Tab_RongYaoCollectionUpdate>.Instance.GetDataById(nSuitId);
                    if (vTab != null)
                    {
                        int needCount =
                            GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(
                                vTab.UpdateItemList[RongYaoAwakeGetTabFakeObjIndexByMenPai()]);
                        if (needCount >= vTab.UpdateItemNumList[RongYaoAwakeGetTabFakeObjIndexByMenPai()])
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    int needCount =
                        GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(
                            vSuitData.AwakeItemList[RongYaoAwakeGetTabFakeObjIndexByMenPai()]);
                    if (needCount >= vSuitData.AwakeItemNumList[RongYaoAwakeGetTabFakeObjIndexByMenPai()])
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Same index mapping as GetTabFakeObjIndexByMenPai, without its null check on MainPlayer.
    /// </summary>
    public int RongYaoAwakeGetTabFakeObjIndexByMenPai()
    {
        switch (Singleton<ObjManager>.Instance.MainPlayer.MenPai)
        {
            case (int) Men_Pai.Men_Pai_CangJian:
                return 0;
            case (int) Men_Pai.Men_Pai_ChangGe:
                return 1;
            case (int) Men_Pai.Men_Pai_XuanMing:
                if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == (int) XC_SEX.SEX_MALE)
                {
                    return 2;
                }

                return 3;
            case (int) Men_Pai.Men_Pai_LuoCha:
                if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == (int) XC_SEX.SEX_MALE)
                {
                    return 4;
                }

                return 5;
        }

        return 0;
    }

    #region 时装强化

    /// <summary>
    /// Copies a level-up reply onto the matching unit; a null message or an unknown avatar id
    /// leaves everything unchanged.
    /// </summary>
    public void SetFittingStarLevelList(GC_FittingLevelUp_Ret vMsg)
    {
        if (vMsg == null)
            return;

        AvatarUnit vAvatarUnit = GetAvatarUnit(vMsg.AvatarId);
        if (vAvatarUnit == null)
            return;
        
        vAvatarUnit.LevelUpId = vMsg.LevelID;
        vAvatarUnit.SmallLevel = vMsg.SmallLevel;
        vAvatarUnit.SmallTotalLevel = vMsg.SmallTotalLevel;
    }

    /// <summary>
    /// Cloth, weapon and hair read from local units, wings and pets from their own data, and any
    /// other type leaves all outputs at 0. If no positive level id is found, it falls back to the
    /// fitting table's LevelID * 100, for example 7 gives 700; the small levels stay as read.
    /// </summary>
    public int GetAvatarStarLevelId(int nId,int nFittingType,out int nSmallLevel,out int nSmallTotalLevel)
    {
        int nLevelId = 0;
        nSmallLevel = 0;
        nSmallTotalLevel = 0;
        switch ((EFittingType) nFittingType)
        {
            case EFittingType.ClothFitting:
            case EFittingType.WeaponFitting:
            case EFittingType.HairFitting:
                AvatarUnit vAvatarUnit = GetAvatarUnit(nId);
                if (vAvatarUnit != null)
                {
                    nLevelId = vAvatarUnit.LevelUpId;
                    nSmallLevel = vAvatarUnit.SmallLevel;
                    nSmallTotalLevel = vAvatarUnit.SmallTotalLevel;
                }
                break;
            case EFittingType.WingFitting:
                nLevelId = GameManager.gameManager.PlayerDataPool.WingData.GetWingUnitLevelUpId(nId);
                nSmallLevel = GameManager.gameManager.PlayerDataPool.WingData.GetWingUnitSmallLevel(nId);
                nSmallTotalLevel = GameManager.gameManager.PlayerDataPool.WingData.GetWingUnitSmallTotalLevel(nId);
                break;
            case EFittingType.PetFitting:
                nLevelId = GameManager.gameManager.PlayerDataPool.PetData.GetPetUnitLevelUpId(nId);
                nSmallLevel = GameManager.gameManager.PlayerDataPool.PetData.GetWingUnitSmallLevel(nId);
                nSmallTotalLevel = GameManager.gameManager.PlayerDataPool.PetData.GetWingUnitSmallTotalLevel(nId);
                break;
        }
        if (nLevelId <= 0)
        {
            Tab_FittingBase vFittingTab = DataInstance<Tab_FittingBase>.Instance.GetDataById(nId);
            if (vFittingTab != null)
            {
                nLevelId = vFittingTab.LevelID*100;
            }
        }
        return nLevelId;
    }

    /// <summary>
    /// True only when nSmallLevel equals the row's MaxLevel and no row exists for nLevelId + 1; an
    /// unknown nLevelId yields false.
    /// </summary>
    public bool IsAvatarStarMaxLevel(int nLevelId,int nSmallLevel)
    {
        Tab_FittingLevelUp vFittingLevelUpTab = DataInstance<Tab_FittingLevelUp>.Instance.GetDataById(nLevelId);
        if (vFittingLevelUpTab == null)
            return false;

        if (nSmallLevel == vFittingLevelUpTab.MaxLevel)
        {
            Tab_FittingLevelUp vFittingLevelUpTabNext = DataInstance<Tab_FittingLevelUp>.Instance.GetDataById(nLevelId + 1);
            if (vFittingLevelUpTabNext == null)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True as soon as any fitting type from Tab_FittingType has an entry that can be unlocked or
    /// upgraded.
    /// </summary>
    public bool CheckFittingRedPoint()
    {
        List<Tab_FittingType> vDataList = DataInstance<Tab_FittingType>.Instance.ListData;
        for (int i = 0; i < vDataList.Count; i++)
        {
            bool bHasFittingRed = CheckFittingTypeRedPoint(vDataList[i].Type);
            if(bHasFittingRed)
                return true;
        }
        return false;
    }

    public bool CheckFittingTypeRedPoint(int type)
    {
        // Entries are skipped when null, occupation-limited, of another type, or without
        // Appearance set.
        if (DataOpt.TypeToFilttingBaseDict.ContainsKey(type))
        {
            List<Tab_FittingBase> vFittingBaseLst = DataOpt.TypeToFilttingBaseDict[type];
            for (int i = 0; i < vFittingBaseLst.Count; i++)
            {
                Tab_FittingBase vTab = vFittingBaseLst[i];
                if(vTab == null)
                    continue;

                if (FittingTool.IsOccupationLimit(vTab))
                    continue;

                if (vTab.Type == type)
                {
                    if (vTab.Appearance)
                    {
                        bool bHasFitting = CheckFittingLevelUpRedPoint(vTab.Id);
                        if (bHasFitting)
                            return true;
                    }
                }

            }
        }
        return false;
    }

    /// <summary>
    /// A total small level of zero or less is read as not owned, so it checks unlock materials;
    /// otherwise it checks whether the next star upgrade can be paid.
    /// </summary>
    public bool CheckFittingLevelUpRedPoint(int nId)
    {
        Tab_FittingBase vFittingBaseTab = DataInstance<Tab_FittingBase>.Instance.GetDataById(nId);
        if (vFittingBaseTab == null)
            return false;

        int nSmallLevel = 0;
        int nSmallTotalLevel = 0;
        int nLevelId = GetAvatarStarLevelId(nId, vFittingBaseTab.Type, out nSmallLevel, out nSmallTotalLevel);

        if (nSmallTotalLevel <= 0)
        {
            //未获得的物品，判断解锁是否材料足够
            if (vFittingBaseTab.Type == (int) EFittingType.WingFitting)
            {
                Tab_WingTransmog vWingTransmog = DataInstance<Tab_WingTransmog>.Instance.GetDataById(nId);
                if (vWingTransmog != null)
                {
                    // Only wings unlocked by item (DepDot) can light the dot; other unlock types
                    // never do.
                    if(vWingTransmog.UnlockType == (int)ETransmogUnlockType.DepDot) 
                    {
                        int needCount = vWingTransmog.UnLockItemNum;
                        int nowCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vWingTransmog.UnLockItemId);
                        if (nowCount >= needCount)
                        {
                            return true;
                        }
                    }
                }
            }
            else if (vFittingBaseTab.Type == (int)EFittingType.PetFitting)
            {
                Tab_PetMount vPetMount = DataInstance<Tab_PetMount>.Instance.GetDataById(nId);
                if (vPetMount != null)
                {
                    // Only pet mounts with UnLockType 2 are checked, using UnLockParam as item id
                    // and UnLockParamSec as required count.
                    if (vPetMount.UnLockType == 2)
                    {
                        int needCount = vPetMount.UnLockParamSec;
                        int nowCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vPetMount.UnLockParam);
                        if (nowCount >= needCount)
                        {
                            return true;
                        }
                    }
                }
            }
            else
            {
                Tab_PlayerSkinBase vPlayerSkinBase = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(nId);
                if (vPlayerSkinBase != null)
                {
                    // Other skins need a single unlock item in the backpack.
                    int needCount = 1;
                    int nowCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vPlayerSkinBase.UnLockItemId);
                    if (nowCount >= needCount)
                    {
                        return true;
                    }
                }
            }
        }
        else
        {
            bool bIsAvatarStarMaxLevel = IsAvatarStarMaxLevel(nLevelId, nSmallLevel);
            if (!bIsAvatarStarMaxLevel)
            {
                Tab_FittingLevelUp vFittingLevelUpTab = DataInstance<Tab_FittingLevelUp>.Instance.GetDataById(nLevelId);
                if (vFittingLevelUpTab == null)
                    return false;
                // The cost item and count are picked from the row's per-class lists using the
                // player's class column.
                int tIndex = GetTabFakeObjIndexByMenPai();

                int nItemId = vFittingLevelUpTab.UpdateItemList[tIndex];
                int needItemCount = vFittingLevelUpTab.UpdateItemNumList[tIndex];

                int nowItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId);

                if (nowItemCount >= needItemCount)
                {
                    return true;
                }
            }
        }
        return false;
    }

    #endregion

    public int JumpFittingID = 0;
}
