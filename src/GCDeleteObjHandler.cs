using Shark;

/// <summary>
/// An object leaves the main player's view (or the scene): its object is dropped.
/// </summary>
public class GCDeleteObjHandler
{
    public static void Execute(object msg)
    {
        GC_DELETE_OBJ data = msg as GC_DELETE_OBJ;
        if (data == null)
            return;

        Singleton<ObjManager>.Instance.RemoveObj(data.serverId);
    }
}
