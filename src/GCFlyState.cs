/*
 * Switches a scene player into or out of flying mode on the server's word. Missing and dead
 * players are skipped, and so is a player bound to a parent that is still present. For anyone but
 * the main player, the transform is snapped to the server position and facing first. Then
 * ChangeFlyModeResponse runs for every player that got past the checks.
 */
using Shark;
using System;
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;
using DG.Tweening;
public class GCFlyState
{
    public static void Execute(object msg)
    {
        GC_FLYSTATE data = msg as GC_FLYSTATE;
        if (data == null)
            return;

		Obj_OtherPlayer objPlayer = Singleton<ObjManager>.GetInstance().FindObjCharacterInScene(data.serverid) as global::Games.LogicObj.Obj_OtherPlayer;
		if (objPlayer == null)
			return;

        if (objPlayer.IsDie())
            return;

        if(objPlayer.BindParent > 0)
        {
            Obj_Character character = Singleton<ObjManager>.Instance.FindObjCharacterInScene(objPlayer.BindParent);
            if (character != null)
                return;
        }

        // The main player keeps its own local position and facing, so only other players are
        // snapped. Both SyncPos and the transform are set so that later sync starts from the same
        // point.
        if (objPlayer.ObjType != GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
        {
            objPlayer.SyncPos = new Vector3(data.posX, data.posY, data.posZ);
            objPlayer.ObjTransform.position = new Vector3(data.posX, data.posY, data.posZ);

            Vector3 dir = new Vector3(data.faceX, data.faceY, data.faceZ);
            // A zero facing vector carries no direction, so the current forward is kept in that
            // case.
            if (!Vector3.zero.Equals(dir))
            {
                objPlayer.ObjTransform.forward = new Vector3(data.faceX, data.faceY, data.faceZ);
            }
        }
        objPlayer.ChangeFlyModeResponse(data.isFly);

    }
}
