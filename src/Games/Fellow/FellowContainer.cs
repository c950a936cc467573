namespace Games.Fellow
{
    /// <summary>
    /// The player's war-hawk (fellow) slots, kept in PlayerData. Nothing in this client reads
    /// from it yet; PlayerData makes a new one for each role.
    /// </summary>
    public class FellowContainer
    {
    }
}
