using Shark;
using UnityEngine;
using Games.LogicObj;

/// <summary>
/// A character stops where the server has it, facing the way it gives.
/// </summary>
public class GCStopHandler
{
    public static void Execute(object msg)
    {
        GC_STOP data = msg as GC_STOP;
        if (data == null)
            return;

        Obj_Character obj = Singleton<ObjManager>.Instance.FindObjCharacterInScene(data.serverid);
        if (obj == null)
            return;

        obj.StopMove(true);
        obj.Position = new Vector3(data.posx, obj.Position.y, data.posz);
        if (data.faceDirSpecified)
        {
            obj.ObjTransform.rotation = Quaternion.Euler(0f, data.faceDir, 0f);
        }
    }
}
