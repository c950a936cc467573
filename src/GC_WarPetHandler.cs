using Shark;

/// <summary>
/// The role's war pets as a whole (pets, gear bag, formation, the pet out fighting): the store is
/// refilled and the open war pet window redraws its list.
/// </summary>
public class GC_WarPetHandler
{
    public static void Execute(object msg)
    {
        GC_WarPet vMsg = msg as GC_WarPet;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.WarPetData.InitData(vMsg.WarPetBaseData);
        CEventManager.Instance.FireEvent(EEventType.Event_AddWarPet, false);
    }
}
