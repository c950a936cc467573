/// <summary>
/// Game play states. Passed where an effect's start delay (ms) is asked, GS_RUNNING (0) starts the
/// effect at once.
/// </summary>
public static class gameplay_state
{
    public const int GS_RUNNING = 0;
}
