/*
 * Applies a server-chosen start animation to an NPC. A character that is missing or is not an
 * Obj_NPC gets no animation change; its id is written into the showing-NPC init data, if any
 * exists. A found NPC stores the id. A positive id plays through the other-animation state, and
 * zero or below returns the NPC to the normal state.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using UnityEngine;

public class GC_MonsterPlayAnimaHandler
{
    public static void Execute(object msg)
    {
        var recvMsg = msg as GC_MonsterPlayAnima;
        if (recvMsg == null)
        {
            return;
        }

        var monster = Singleton<ObjManager>.Instance.FindObjCharacterInScene(recvMsg.ObjId) as Obj_NPC;
        if (monster == null)
        {
            var monsterInitData = Singleton<ObjManager>.Instance.GetInitDataFromShowingNpc(recvMsg.ObjId);
            if (monsterInitData != null)
            {
                monsterInitData.StartAnimaId = recvMsg.AnimaId;
            }
        }
        else
        {
            monster.StartAnimaId = recvMsg.AnimaId;
            if (monster.StartAnimaId > 0)
            {
                monster.SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_OTHER, recvMsg.AnimaId);
            }
            else
            {
                monster.SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR, -1);
            }
        }
    }
}
