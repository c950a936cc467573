/// <summary>
/// The player's change-job progress, kept in PlayerData. Nothing in this client reads a field
/// of it yet; the change-job screens read the tables and the player's attributes.
/// </summary>
public class ChangeJobData
{
}
