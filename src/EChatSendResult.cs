// The numbers are ours. Names of one result share its number: the server's Result of GC_ChatGetMsg
// (ECHAT_SUCCESS), ChatManager's checks (ESendResult_*) and the chat room's (EChatSendResult_*).
public enum EChatSendResult
{
    EChatSendResult_NotItemLimit = 0,
    ESendResult_Item = EChatSendResult_NotItemLimit,
    ECHAT_SUCCESS = 2,
    EChatSendResult_Success = ECHAT_SUCCESS,
    ESendResult_Success = ECHAT_SUCCESS,
    ESendReuslt_Level = 4,
    ESendResult_Vitality,
    ESendResult_Frequenty,
    ESendResult_NoGuild,
    ESendResult_NoTeam,
    ESendResult_Silence,
}
