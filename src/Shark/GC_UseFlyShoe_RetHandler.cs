/*
 * Finishes a fly-shoe use. If there is a main player, it stops moving and leaves auto combat. The
 * flight then depends on Type: 0 treats BindId as a mission id and starts a path search, and any
 * other value sends BindId to the minimap fly routine.
 */
using UnityEngine;
using Games.Scene;
using Games.LogicObj;

namespace Shark
{
    /// <summary>
    /// 使用飞行鞋响应处理器.
    /// </summary>
    public class GC_UseFlyShoe_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_UseFlyShoe_Ret message = msg as GC_UseFlyShoe_Ret;

            if (null == message)
                return;

            // 停止移动
            Obj_MainPlayer player = ObjManager.Instance.MainPlayer;
            if (null != player)
            {
                player.RequestStopMove(true);
                player.LeaveAutoCombat();
            }
            
            if (message.Type == 0)
            {
                MissionUnit unit;
                // A mission id missing from MissionDict still gets a path search, through a new
                // MissionUnit built from that id.
                if (!GameManager.gameManager.MissionManager.Missions.MissionDict.TryGetValue(message.BindId, out unit))
                    unit = new MissionUnit(message.BindId);

                GameManager.gameManager.MissionManager.OnMissionPathSearch(unit, false, false);
            }
            else
            {
                TargetItemData.MiniMapFlyShoe(message.BindId, false);
            }
        }
    }

}
