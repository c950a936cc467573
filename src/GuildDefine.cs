/// <summary>
/// Guild limits used by the client.
/// </summary>
public enum GuildDefine
{
    // Right answers to the guild dinner questions after which the player stops answering.
    GUILDDINNER_NUM_RIGHT = 10,
}
