using Shark;

/// <summary>
/// The guild battle's champion, which the guild window's bless page and the win-streak window read
/// from GuildBattleData; the pages refresh on Event_RefreshChampionReward.
/// </summary>
public class GC_RequestGuildBlessInfoHandler
{
    public static void Execute(object msg)
    {
        GC_RequestGuildBlessInfo rec = msg as GC_RequestGuildBlessInfo;
        if (rec == null)
            return;

        if (rec.ChampionInfoSpecified)
            GameManager.gameManager.GuildManager.GuildBattle.Champion = rec.ChampionInfo;
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshChampionReward);
    }
}
