using Shark;

/// <summary>
/// The answer to the formation's level-up and promotion (CG_WarPetArrayLevelUp_Ask): the store
/// takes the new level, exp and slots, and the formation page redraws both sides.
/// </summary>
public class GC_WarPetArrayLevelUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_WarPetArrayLevelUp_Ret vMsg = msg as GC_WarPetArrayLevelUp_Ret;
        if (vMsg == null)
            return;

        SMDWarPetArrayData data = new SMDWarPetArrayData();
        data.warPetArrayLevel = vMsg.ArrayLevel;
        data.warPetArrayExp = vMsg.ArrayExp;
        data.warPetArrayList.AddRange(vMsg.ArrayList);
        GameManager.gameManager.PlayerDataPool.WarPetData.UpdateTacticalData(data);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateTacticalLeftPanel, true);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateTacticalRightPanel, true);
    }
}
