using Shark;

/// <summary>
/// The role's progress in the war pet copy scenes (sent at login and as the answer to a chest
/// claim, CG_CombatPetReward): the store takes each chapter's cleared stages, stars and claimed
/// chests, and the copy entry window redraws its chests and red points.
/// </summary>
public class GC_CombatPetRewardHandler
{
    public static void Execute(object msg)
    {
        GC_CombatPetReward vMsg = msg as GC_CombatPetReward;
        if (vMsg == null || !vMsg.CombatPetUnitsSpecified)
            return;

        GameManager.gameManager.PlayerDataPool.m_combatPetData.UpdateData(vMsg.CombatPetUnits);
        CEventManager.Instance.FireEvent(EEventType.Event_CombatPetCSUpdate);
    }
}
