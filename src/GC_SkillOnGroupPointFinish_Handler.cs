/*
 * Turns a finished group-point collection into a completion event chosen by scene and point type.
 * In the mining battle and adventure scenes, big and small mine points raise mine events. In
 * PiaoMiao scenes, two ids each map to the big and small chest events. The object id is passed
 * with every event, and other scenes or point ids raise nothing.
 */
using Shark;
using Games.LogicObj;

public class GC_SkillOnGroupPointFinish_Handler
{
    public static void Execute(object msg)
    {
        GC_SkillOnGroupPointFinish vRetmsg = msg as GC_SkillOnGroupPointFinish;
        if (vRetmsg == null)
        {
            return;
        }

        // The scene test comes first, so a chest id arriving in a mining or adventure scene raises
        // no event.
        if (GameManager.gameManager.RunningScene == (int)SceneID.Act_MiningBattle || GameManager.gameManager.RunningScene == (int)SceneID.Adventure)
        {
            Obj_GroupPoint vPoint = GameManager.Instance.GroupPointsManager.m_CurrentGroupPoint;

            // 采矿成功。
            if(vRetmsg.GroupPointId == (int)EGRoupPoint.BigMineObj)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_BigMineCollectComplete, vRetmsg.ObjId);
            }
            else if(vRetmsg.GroupPointId == (int)EGRoupPoint.SmallMineObj)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_SmallMineCollectComplete, vRetmsg.ObjId);
            }
        }
        else if(Utils.IsInPiaoMiao(GameManager.gameManager.RunningScene))
        {
            Obj_GroupPoint vPoint = GameManager.Instance.GroupPointsManager.m_CurrentGroupPoint;

            if(vRetmsg.GroupPointId == (int)EGRoupPoint.BigChestObj || vRetmsg.GroupPointId == (int)EGRoupPoint.BigChestObj2)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_BigChestCollectComplete, vRetmsg.ObjId);
            }
            else if(vRetmsg.GroupPointId == (int)EGRoupPoint.SmallChestObj || vRetmsg.GroupPointId == (int)EGRoupPoint.SmallChestObj2)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_SmallChestCollectComplete, vRetmsg.ObjId);
            }
        }
    }
}
