namespace Shark
{
    /// <summary>
    /// GC_LOGIN_RET.result values that GCLoginRetHandler tells apart; any other value (0) is a
    /// login the server accepted. No table of these ships with the code, so the numbers are ours
    /// and the game server stand-in uses this enum.
    /// </summary>
    public enum LoginCode
    {
        LoginCode_NotValid = 1,
        LoginCode_QueueWaiting = 2,
    }
}
