using System.Collections.Generic;
using Shark;

/// <summary>
/// The answer to the war pet book compound (CG_WarPetCompoundAsk): the store keeps the items
/// made, which the compound page shows as tips once its effect has played, and the page clears
/// its slots.
/// </summary>
public class GC_WarPetCompoundRetHandler
{
    public static void Execute(object msg)
    {
        GC_WarPetCompoundRet vMsg = msg as GC_WarPetCompoundRet;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.WarPetData.RongLianItemID = new List<int>(vMsg.ItemIdList);
        CEventManager.Instance.FireEvent(EEventType.Event_WarPetCompoundSuccess);
    }
}
