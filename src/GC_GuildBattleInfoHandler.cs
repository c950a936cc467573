using Shark;

/// <summary>
/// The guild battle's stage, guilds and pairings, which the guild window's 福利 page
/// (GuildBattlePanelLogic) reads from GuildBattleData; the page shows them on Event_RetRequestGuildBattleInfo.
/// </summary>
public class GC_GuildBattleInfoHandler
{
    public static void Execute(object msg)
    {
        GC_GuildBattleInfo rec = msg as GC_GuildBattleInfo;
        if (rec == null)
            return;

        GuildBattleData guildBattle = GameManager.gameManager.GuildManager.GuildBattle;
        guildBattle.State = (EGuildBattleState)rec.State;
        guildBattle.GuildBattleGuidDic.Clear();
        for (int i = 0; i < rec.GuildList.Count && i < rec.GuildName.Count; i++)
            guildBattle.GuildBattleGuidDic[rec.GuildList[i]] = rec.GuildName[i];
        guildBattle.RoundList.Clear();
        guildBattle.RoundList.AddRange(rec.RoundList);
        CEventManager.Instance.FireEvent(EEventType.Event_RetRequestGuildBattleInfo);
    }
}
