/// <summary>
/// Named timing samples around pieces of game code: BeginSample and EndSample pair up like a stack.
/// No profiler runs here, so nothing is timed or kept.
/// </summary>
public static class ProfilerUtil
{
    public static void BeginSample(string name)
    {
    }

    public static void EndSample()
    {
    }
}
