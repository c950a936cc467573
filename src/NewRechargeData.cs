/// <summary>
/// The player's data of the new recharge activity; made anew with the player data.
/// </summary>
public class NewRechargeData
{
}
