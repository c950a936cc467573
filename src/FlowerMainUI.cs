/// <summary>
/// What the item tips' flower button puts on the flower window (399) to hand it the flower chosen
/// in the bag: the window's giving page FlowerUI takes it as it takes Event_FlowerUIOpen.
/// </summary>
public class FlowerMainUI : ComponentBase
{
    /// <summary>A null name leaves the receiver to be picked on the page; the flower item is always set.</summary>
    public void OnFlowerUI(string playerName, long playerId, int itemId)
    {
        CheckAndAddComp<FlowerUI>(gameObject).SendAgain(playerName, playerId, itemId);
    }
}
