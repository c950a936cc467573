/// <summary>
/// The card expansion page of the card screen; the card dialogs (compound, break, detail) are
/// opened from it and keep it as their parent. An item used from the bag to open the screen
/// leaves its id in UseItemId (-1 when none) for the page to start on.
/// </summary>
public class CardsExpandPanel : ComponentBase
{
    public static int UseItemId = -1;
}
