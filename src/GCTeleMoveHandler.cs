using Shark;
using UnityEngine;
using Games.LogicObj;
using Games.Scene;

/// <summary>
/// A character is put at once at a point (a blink, a pull, a knock-back): it stops there, turned
/// towards where it went or to the angle given, playing the animation given; the main player's
/// camera follows it when asked.
/// </summary>
public class GCTeleMoveHandler
{
    public static void Execute(object msg)
    {
        GC_TELEMOVE data = msg as GC_TELEMOVE;
        if (data == null)
            return;

        Obj_Character obj = Singleton<ObjManager>.Instance.FindObjCharacterInScene(data.objId);
        if (obj == null)
            return;

        Vector3 target = ActiveScene.GetTerrainPosition(new Vector3(data.targetPosX, 0f, data.targetPosZ));
        obj.StopMove();
        if (data.needChangeFaceto == 1)
        {
            obj.FaceTo(target);
        }
        obj.Position = target;
        if (data.angleSpecified)
        {
            obj.ObjTransform.rotation = Quaternion.Euler(0f, data.angle, 0f);
        }
        if (data.animaIdSpecified && obj.AnimLogic != null)
        {
            obj.AnimLogic.Play(data.animaId);
        }
        if (data.resetCamera && obj == Singleton<ObjManager>.Instance.MainPlayer && CameraLogic.Instance != null)
        {
            CameraLogic.Instance.ResetCameraPosition(target);
        }
    }
}
