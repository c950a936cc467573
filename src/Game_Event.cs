public enum Game_Event
{
    EVENT_NAME_GAME_RESUME = 0,
}
