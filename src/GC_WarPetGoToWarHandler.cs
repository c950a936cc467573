using Shark;

/// <summary>
/// The answer to sending a war pet out (or resting it, Guid -1): the store's pet out fighting
/// changes, and the war pet pages say so and redraw (as the attribute broadcast of the same change does).
/// </summary>
public class GC_WarPetGoToWarHandler
{
    public static void Execute(object msg)
    {
        GC_WarPetGoToWar vMsg = msg as GC_WarPetGoToWar;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.WarPetData.SelectId = vMsg.Guid;
        CEventManager.Instance.FireEvent(EEventType.Event_ShowWarPet);
    }
}
