/*
 * Ends another player's flight at the server's stop point. Missing, main-player and dead objects
 * are skipped, and so is a player bound to a parent that is still in the scene. The transform is
 * placed and SynFace is set before StopFly, so the stop is applied at that point and facing.
 */
using Shark;
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;
using DG.Tweening; 
public class GCFlyStopMove
{
    public static void Execute(object msg)
    {
        GC_FLYSTOPMOVE data = msg as GC_FLYSTOPMOVE;
        if (data == null)
            return;

        Obj_OtherPlayer objPlayer = Singleton<ObjManager>.GetInstance().FindObjCharacterInScene(data.serverid) as global::Games.LogicObj.Obj_OtherPlayer;

        if (objPlayer == null)
            return;

		if (objPlayer.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
			return;

        if (objPlayer.IsDie())
            return;

        if (objPlayer.BindParent > 0)
        {
            Obj_Character character = Singleton<ObjManager>.Instance.FindObjCharacterInScene(objPlayer.BindParent);
            if (character != null)
                return;
        }

        objPlayer.ObjTransform.position = new Vector3(data.posX, data.posY, data.posZ);
        objPlayer.SynFace = new Vector3(data.faceX, data.faceY, data.faceZ);
        objPlayer.StopFly();
    }
}
