/// <summary>
/// Event queue kinds; the one member, for MarryManager, is 0.
/// </summary>
public enum EventsQueueType
{
    EventsQueueType_MarryManager = 0,
}
