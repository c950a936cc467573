/// <summary>
/// Action of the MaiDian suit reply.
/// </summary>
public enum MaiDianSuit_Result
{
    MaiDianSuit_Result_Success = 0,
    MaiDianSuit_Result_LevelUpSuccess = 1,
    MaiDianSuit_Result_UnlockSuccess = 2,
    MaiDianSuit_Result_ChuZhanSuccess = 3,
    MaiDianSuit_Result_CancelChuZhanSuccess = 4,
}
