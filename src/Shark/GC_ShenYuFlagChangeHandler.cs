/*
 * Stores one changed flag through AddFlagUnitData, using its data and index. It then fires the
 * flag update event.
 */
using System;
using System.Linq;

namespace Shark
{
    public class GC_ShenYuFlagChangeHandler
    {
        public static void Execute(object msg)
        {
            GC_ShenYuFlagChange message = msg as GC_ShenYuFlagChange;
            if (null == message)
                return;
            ShenYuData shenYuData = GameManager.gameManager.PlayerDataPool.ShenYuData;
            shenYuData.AddFlagUnitData(message.FlagData, message.Index);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenYuFlag);
        }
    }
}
