/*
 * Forwards a list of NPC script event items to listeners, but only when the named NPC is in the
 * scene and the main player is within 3 units of it on the 2D plane.
 */
using Games;
using Games.LogicObj;
using System.Collections.Generic;
using UnityEngine;

namespace Shark
{
    public class GCDispatchEventListHandler
    {
        public static void Execute(object msg)
        {
            GC_DispatchEventList vMsg = msg as GC_DispatchEventList;
            if (null == vMsg)
            {
                return;
            }
            // The cast yields null when the character found is not an Obj_NPC, so such ids end the
            // handler the same way as missing ones.
            Obj_NPC vNPC = ObjManager.GetInstance().FindObjCharacterInScene(vMsg.npcId) as Obj_NPC;
            if (null == vNPC)
            {
                return;
            }
            // The test is strict: a distance of 2.9 fires the event, but 3.0 drops the list.
            if (MyUtility.GetDistance2D(vNPC.Position, ObjManager.GetInstance().MainPlayer.Position) < 3f)
            {
                CEventManager.Instance.FireEvent<List<Struct_ScriptEventItem>, bool>(EEventType.Event_SetNpcScriptRequst, vMsg.itemList, vMsg.isMain);
            }
        }
    }
}
