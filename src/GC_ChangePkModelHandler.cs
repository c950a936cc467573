using Shark;

/// <summary>
/// The server's answer to CG_ChangePkModel: the main player's PK mode, which the PK button and the
/// mode window read from EnterSceneCache.
/// </summary>
public class GC_ChangePkModelHandler
{
    public static void Execute(object msg)
    {
        GC_ChangePkModel rec = msg as GC_ChangePkModel;
        if (rec == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.EnterSceneCache.PkModelId = rec.PkModelId;
        CEventManager.Instance.FireEvent(EEventType.Event_InitPkModelName);
    }
}
