using System.Collections.Generic;
using Shark;

/// <summary>
/// The answer to a pet (mount) feed: the pet's new level and exp go to its store, and the train
/// page plays the gain (its criticals, whether it was a quick feed, the money spent).
/// </summary>
public class GC_PetAddExp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_PetAddExp_Ret vMsg = msg as GC_PetAddExp_Ret;
        if (vMsg == null)
            return;

        Games.Pet.PetData petData = GameManager.gameManager.PlayerDataPool.PetData;
        petData.SetLevel(vMsg.Level, vMsg.SmallLevel, vMsg.SmallTotalLevel);
        petData.SetCurExp(vMsg.CurExp);
        CEventManager.Instance.FireEvent<List<int>, bool, int>(EEventType.Event_UpdatePetAttr, vMsg.CriticalCount, vMsg.IsQuick, vMsg.MoneyCost);
    }
}
