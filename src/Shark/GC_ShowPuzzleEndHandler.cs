/*
 * Fires the puzzle end event with the round config id and a null second argument.
 */
using UnityEngine;
using Games.Scene;

namespace Shark
{
    /// <summary>
    /// 谜题最后一关处理器
    /// </summary>
    public class GC_ShowPuzzleEndHandler
    {
        public static void Execute(object msg)
        {
            var message = msg as GC_ShowPuzzleEnd;
            if (null == message)
                return;

            CEventManager.Instance.FireEvent<int>(EEventType.Event_ShowPuzzleEnd, message.MissionRoundConfigId, null);
        }
    }
}
