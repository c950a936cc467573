using Shark;

/// <summary>
/// One war pet gained or changed (after a compose): the store takes it and the open war pet window
/// redraws its list.
/// </summary>
public class GC_AddWarPetHandler
{
    public static void Execute(object msg)
    {
        GC_AddWarPet vMsg = msg as GC_AddWarPet;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.WarPetData.UpdateWarPet(vMsg.WarPetData);
        CEventManager.Instance.FireEvent(EEventType.Event_AddWarPet, false);
    }
}
