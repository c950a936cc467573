/*
 * Overwrites the realm big level, small level and experience from the server, passing false and
 * addExp to UpdateData. If a main player exists, its team info and realm-change hook are refreshed
 * afterwards.
 */
using Shark;

public class GC_UpdateRealmDataHandler
{
    public static void Execute(object msg)
    {
        var updateMsg = msg as GC_UpdateRealmData;
        if (updateMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.RealmData.UpdateData(false, (eBigLevel)updateMsg.bigLevel,
            (eSmallLevel)updateMsg.smallLevel, updateMsg.exp, updateMsg.addExp);

        if (Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            Singleton<ObjManager>.Instance.MainPlayer.UpdatePlayerTeamInfo(false);
            Singleton<ObjManager>.Instance.MainPlayer.OnRealmLevelChange();
        }
    }
}
