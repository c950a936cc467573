/// <summary>
/// Action of CG_MaiDianSuit_Ask.
/// </summary>
public enum MaiDianSuit_Ask
{
    MaiDianSuit_Ask_UnLock = 0,
    MaiDianSuit_Ask_UnlockPart = 1,
}
