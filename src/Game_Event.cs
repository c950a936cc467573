/// <summary>
/// Names of the game events reported to the SDK's event log (the "event_type" of its JSON).
/// </summary>
public static class Game_Event
{
    public const string EVENT_NAME_GAME_RESUME = "game_resume";
}
