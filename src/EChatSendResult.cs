public enum EChatSendResult
{
    EChatSendResult_NotItemLimit = 0,
    EChatSendResult_Success,
    ECHAT_SUCCESS,
    ESendResult_Success,
    ESendReuslt_Level,
    ESendResult_Vitality,
    ESendResult_Frequenty,
    ESendResult_NoGuild,
    ESendResult_NoTeam,
    ESendResult_Silence,
    ESendResult_Item,
}
