/// <summary>
/// How TimerManager drives a component's Update: not at all, every frame, or once a second.
/// </summary>
public enum UpdateTimerType
{
    NotTimer = 0,
    FRAME = 1,
    OneThousand = 2,
}
