/*
 * Passes a server wing speed-up result to another player in the scene, found by object id. Missing
 * and dead players are skipped. A player bound to a parent that is still present is also skipped.
 * Unlike the other fly handlers, this one does not check for the main-player type.
 */
using Shark;
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;
using DG.Tweening; 
public class GCFlySpeedUpRetHandler
{
    public static void Execute(object msg)
    {
        GC_FlySpeedUpRet data = msg as GC_FlySpeedUpRet;
        if (data == null)
            return;
        Obj_OtherPlayer objPlayer = Singleton<ObjManager>.Instance.FindObjCharacterInScene(data.ObjId) as global::Games.LogicObj.Obj_OtherPlayer;
        if (objPlayer == null)
            return;

        if (objPlayer.IsDie())
            return;

        if (objPlayer.BindParent > 0)
        {
            Obj_Character character = Singleton<ObjManager>.Instance.FindObjCharacterInScene(objPlayer.BindParent);
            if (character != null)
                return;
        }
        objPlayer.SetSpeedUpResponse(data.IsSpeedUp, data.WingPow);

    }
}
