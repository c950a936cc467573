using Shark;
using UnityEngine;
using Games.LogicObj;

/// <summary>
/// A character walks: from where the server has it now (when it says so) to the point given,
/// stopping within the stop range.
/// </summary>
public class GCMoveHandler
{
    public static void Execute(object msg)
    {
        GC_MOVE data = msg as GC_MOVE;
        if (data == null)
            return;

        Obj_Character obj = Singleton<ObjManager>.Instance.FindObjCharacterInScene(data.serverid);
        if (obj == null || obj.IsDie())
            return;

        if (data.curxSpecified && data.curzSpecified)
        {
            obj.Position = new Vector3(data.curx, obj.Position.y, data.curz);
        }
        obj.MoveTo(new Vector3(data.posx, obj.Position.y, data.posz), null, data.stoprange);
    }
}
