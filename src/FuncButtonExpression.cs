/// <summary>
/// Event-queue types of the function buttons (EventUnit.EventType). An activity's button goes
/// in the queue as an activity event that carries the activity id.
/// </summary>
public enum FuncButtonExpression
{
    JifenSai = (int)EEventType.Event_Activity,
}
