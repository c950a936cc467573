namespace Shark
{
    /// <summary>
    /// Message ids named in the [Message] attributes of WarPetBattlefieldMessages.cs and PaintingMessages.cs. Each value is the id
    /// ProtoNetSerialize.Init registers for the same class (the ids that travel on the wire).
    /// </summary>
    public enum SkywarMessageID
    {
        GCGetPaintingReward = 1851,
        GCAddPaintingExp = 1852,
        GCPayPainting = 1853,
        CGWarPetCompoundAsk = 581,
        GCWarPetCompoundRet = 1855,
        GCAddWarPetEquip = 1857,
        CGWearWarPetEquip = 583,
        GCWearWarPetEquip = 1858,
        CGFallOffWarPetEquip = 584,
        GCFallOffWarPetEquip = 1859,
        CGDecomposeWarPetEquip = 585,
        GCDecomposeWarPetEquip = 1860,
        CGStrengthenLevelUp = 586,
        GCStrengthenLevelUp = 1861,
        CGWarPetEvolutionAsk = 582,
        GCWarPetEvolutionRet = 1856,
        CGWarPetDevourAsk = 587,
        GCWarPetDevourRet = 1862,
        CGWarPetArrayActive = 588,
        CGWarPetArrayLevelUp_Ask = 589,
        GCWarPetArrayLevelUp_Ret = 1863,
        CGWarPetArrayGoDown_Ask = 590,
        GCWarPetArrayGoDown_Ret = 1864,
        // not in ProtoNetSerialize.Init: the free number between GCWarPetArrayGoDown_Ret and GCSyncBattlefield
        GCWarPetArrayActive = 1865,
        CGOpenBattlefield = 591,
        CGSelectBattleCamp = 592,
        GCSyncBattlefield = 1866,
        GCSyncBattlefieldCollect = 1867,
        CGSubmitBattlefieldCollect = 593,
        CGBattlefieldCampData = 594,
        GCBattlefieldCampData = 1868,
    }
}
