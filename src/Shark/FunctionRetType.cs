namespace Shark
{
    /// <summary>
    /// Result codes of the marriage and wedding replies (their Ret_Type / result fields), as the
    /// handlers in this folder tell them apart. No table of these ships with the code, so the
    /// numbers are ours (success 0); the game server stand-in uses this enum.
    /// </summary>
    public enum FunctionRetType
    {
        eFunc_Ret_Sucess = 0,
        eFunc_Ret_HasOtherHunLi,
        eFunc_Ret_Other,
        eFunc_Ret_InProcess,
        eFunc_Ret_NoNpc,
        eFunc_Ret_DistanceNear,
        eFunc_Ret_Busy,
        eFunc_Ret_OfflineApplyVow,
        eFunc_Ret_WaitPartnerOnlineVow,
        eFunc_Ret_Levelnotenough,
        eFunc_Ret_Marryed,
        eFunc_Ret_Canotmarry,
        eFunc_Ret_Noteam,
        eFunc_Ret_Partnerlevelnotenough,
        eFunc_Ret_NoInWish,
        eFunc_Ret_YuanBaoNotEnough,
        eFunc_Ret_HasChooseWish,
        eFunc_Ret_HunLiCeremony_Open,
        eFunc_Ret_HasJoined,
        eFunc_Ret_InFriendList,
        eFunc_Ret_OtherTakeAPlace,
        eFunc_Ret_Max,
    }
}
