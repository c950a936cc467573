namespace Shark
{
    /// <summary>
    /// Message ids named in the [Message] attributes of OldGodMessages.cs. Each value is the id
    /// ProtoNetSerialize.Init registers for the same class (the ids that travel on the wire).
    /// </summary>
    public static class Opcodes
    {
        public const ushort GC_TianJiBaoGe_Ret = 1948;
        public const ushort CG_ChangeJob8ComprehendUp_Ask = 665;
        public const ushort GC_ChangeJob8ComprehendUp_Ret = 1951;
        public const ushort CG_GetChangeJob8MissionRewared_Ask = 666;
        public const ushort GC_ChangeJob8MissionList_Ret = 1952;
        public const ushort GC_SyncChangeJob8Data_Ret = 1953;
        // not in ProtoNetSerialize.Init: the free number between its neighbours there
        public const ushort GC_BossAutoPatrol_Ret = 1954;
        public const ushort GC_SyncOldGodData = 1970;
        public const ushort CG_UnlockOldGod_Ask = 667;
        public const ushort GC_UnlockOldGod_Ret = 1956;
        public const ushort CG_SelectOldGod_Ask = 674;
        public const ushort GC_SelectOldGod_Ret = 1967;
        public const ushort CG_EquipOldGod_Ask = 668;
        public const ushort GC_EquipOldGod_Ret = 1957;
        public const ushort CG_UnEquipOldGod_Ask = 669;
        public const ushort GC_UnEquipOldGod_Ret = 1958;
        public const ushort GC_AddOldGodItem = 1959;
        public const ushort GC_DeleteOldGodItem = 1960;
        public const ushort CG_DecomposeOldGodItem_Ask = 670;
        public const ushort GC_DecomposeOldGodItem_Ret = 1961;
        public const ushort CG_InlayOldGod_Ask = 671;
        public const ushort GC_InlayOldGod_Ret = 1962;
        public const ushort CG_UnInlayOldGod_Ask = 672;
        public const ushort GC_UnInlayOldGod_Ret = 1963;
        public const ushort GC_AddOldGodDiamond = 1964;
        public const ushort GC_DeleteOldGodDiamond = 1965;
        public const ushort CG_DecomposeOldGodDiamond_Ask = 673;
        public const ushort GC_DecomposeOldGodDiamond_Ret = 1966;
        public const ushort CG_OldGodItemLevelUp_Ask = 675;
        public const ushort GC_OldGodItemLevelUp_Ret = 1968;
        // not in ProtoNetSerialize.Init: the free number in the OldGod asks (667-678)
        public const ushort CG_OldGodDiamondLevelUp_Ask = 676;
        // not in ProtoNetSerialize.Init: the free number in the OldGod replies (1956-1972)
        public const ushort GC_OldGodDiamondLevelUp_Ret = 1969;
        public const ushort CG_OldGodItemCompound_Ask = 677;
        public const ushort GC_OldGodItemCompound_Ret = 1971;
        public const ushort CG_OldGodDiamondCompound_Ask = 678;
        public const ushort GC_OldGodDiamondCompound_Ret = 1972;
        public const ushort GC_FreeGift_Ret = 1973;
        public const ushort CG_TreasureHunt_Ask = 680;
    }
}
