/*
 * Applies a server fly-animation update to another player in the scene. The player is found by the
 * message's server id. The update is dropped if no matching player is found, if the object's type
 * is the main player, or if it is dead. Otherwise the animation id goes to SetFancyAnimState.
 */
using Shark;
using Games.LogicObj;
using Games.GlobeDefine;

public class GCFlyAnimState
{
    public static void Execute(object msg)
    {
        GC_FLYANIMSTATE data = msg as GC_FLYANIMSTATE;
        if (data == null)
            return;

        Obj_OtherPlayer objPlayer = Singleton<ObjManager>.GetInstance().FindObjCharacterInScene(data.serverid) as global::Games.LogicObj.Obj_OtherPlayer;
        if (objPlayer == null)
            return;

		if (objPlayer.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
			return;

        if (objPlayer.IsDie())
            return;

        objPlayer.SetFancyAnimState(data.animId);

    }
}
