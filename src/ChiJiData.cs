/// <summary>
/// The player's battle-royale (ChiJi) match data, kept in PlayerData; the match's players are
/// in PlayerData.ChiJiPlayerList. Nothing in this client reads a field of it yet.
/// </summary>
public class ChiJiData
{
}
