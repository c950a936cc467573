/// <summary>
/// Numbers three statuses: NotCompleted 0, Available 1, Received 2.
/// </summary>
public enum ETicketTaskStatus
{
    NotCompleted = 0,
    Available,
    Received,
}
