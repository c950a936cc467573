using Shark;
using Games.LogicObj;

/// <summary>
/// The main player's attributes that the server keeps apart from the detail attributes: AP, PK
/// value, the server's level, death and silence times, wing, scene points, LingGang bonus and
/// ShenYu level. Each is stored where the game reads it, and its view is told.
/// </summary>
public class GCSyncAttrHandler
{
    public static void Execute(object msg)
    {
        GC_SyncAttr data = msg as GC_SyncAttr;
        if (data == null)
            return;

        PlayerData dataPool = GameManager.gameManager.PlayerDataPool;
        if (data.ApSpecified)
        {
            dataPool.AttrData.CurAp = data.Ap;
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateAp);
        }
        if (data.PkValueSpecified)
        {
            dataPool.PkValue = data.PkValue;
            CEventManager.Instance.FireEvent(EEventType.Event_UpdatePkState, null);
        }
        if (data.ServerLevelSpecified)
        {
            dataPool.ServerLevel = data.ServerLevel;
        }
        if (data.KillerNameSpecified)
        {
            dataPool.KillerName = data.KillerName;
        }
        if (data.LastDeathTimeSpecified)
        {
            dataPool.LastDeathTime = data.LastDeathTime;
        }
        if (data.SilenceTimeSpecified)
        {
            dataPool.SilenceTime = data.SilenceTime;
        }
        if (data.ScenePointSpecified)
        {
            dataPool.ScenePoint = data.ScenePoint;
        }
        if (data.LingGangValueSpecified)
        {
            dataPool.LingGangData.LingGangValue = data.LingGangValue;
        }
        if (data.ShenYuLevelSpecified)
        {
            dataPool.OtherWorldData.ShenYuLevel = data.ShenYuLevel;
        }
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (data.WingIdSpecified && mainPlayer != null)
        {
            mainPlayer.BaseAttr.WingId = data.WingId;
            mainPlayer.LoadWing(data.WingId);
        }
    }
}
