/*
 * Replays another player's flight movement from a server message. The player is looked up by
 * server id. Missing, main-player and dead objects are skipped, and so is a player bound to a
 * parent that is still in the scene. For the rest, the message's direction, position and speed are
 * written onto the player before FlyMove runs, so FlyMove works from the new values.
 */
using Shark;
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;
using DG.Tweening; 
public class GCFlyMove
{
    public static void Execute(object msg)
    {
        GC_FLYMOVE data = msg as GC_FLYMOVE;
        if (data == null)
            return;

        Obj_OtherPlayer objPlayer = Singleton<ObjManager>.GetInstance().FindObjCharacterInScene(data.serverid) as global::Games.LogicObj.Obj_OtherPlayer;
        if (objPlayer == null)
            return;

		if (objPlayer.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
			return;


        if (objPlayer.IsDie())
            return;

        // A bound player is moved along with its parent, so the message is ignored while that
        // parent is still in the scene. If the parent id is stale (not found), the move is
        // applied.
        if (objPlayer.BindParent > 0)
        {
            Obj_Character character = Singleton<ObjManager>.Instance.FindObjCharacterInScene(objPlayer.BindParent);
            if (character != null)
                return;
        }

        // Horizontal facing is replaced only when the server asks for it, while the vertical
        // direction is always refreshed.
        if(data.isFaceTo)
            objPlayer.OptHorDir = new Vector3(data.horDirX,data.horDirY,data.horDirZ);
        objPlayer.OptVertDir = new Vector3(data.vertDirX, data.vertDirY, data.vertDirZ);
		objPlayer.SyncPos = new Vector3(data.posx, data.posy, data.posz);
        objPlayer.OptSpeed = data.speed;
        // The delay is reset to zero so the new movement takes effect at once instead of
        // inheriting an old delay.
        objPlayer.DelayTime = 0;
        objPlayer.FlyMove(data.animId, data.isFaceTo);
    }
}
