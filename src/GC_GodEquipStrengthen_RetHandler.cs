/*
 * Writes the server's new level and hope experience for one god-equipment part into player data.
 * It then fires the strengthen event with the level, experience, result and hope-success flag.
 */
using Shark;

internal class GC_GodEquipStrengthen_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GodEquipStrengthen_Ret data = msg as GC_GodEquipStrengthen_Ret;
        if (data == null)
            return;

        PlayerData PlayerDate = GameManager.gameManager.PlayerDataPool;

        // EquipPart is used directly as the index, so it must be a valid position in
        // GodEquipStrengthenList.
        PlayerDate.GodEquipStrengthenList[data.EquipPart].m_LevelID = data.Level;               //更新 6个部位的神装等级
        PlayerDate.GodEquipStrengthenList[data.EquipPart].m_HopeExp = data.CurHopeExp;       //更新 6个部位的神装经验值

        CEventManager.Instance.FireEvent<int, int, int, bool>(EEventType.Event_GodEquipStrengthenNew, data.Level, data.CurHopeExp, data.StrResult, data.HopeSucc);
    }

}
