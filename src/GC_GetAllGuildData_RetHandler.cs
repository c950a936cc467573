/*
 * Stores all guild data in the guild manager, then fires the get-all-guilds event with the result
 * code.
 */
using Shark;

public class GC_GetAllGuildData_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetAllGuildData_Ret data = msg as GC_GetAllGuildData_Ret;
        if (data == null)
            return;
        GameManager.gameManager.GuildManager.SetGuildsData(data.GuildData);

        CEventManager.Instance.FireEvent<int>(EEventType.Event_GetAllGuilds, data.Result);
    }
}
