/*
 * Applies a Level2Pwd state reply. The force-cancel time is stored only when the message marks it
 * as specified, and the Level2Pwd window opens only inside that case, when ShowPanel is both
 * specified and true.
 */
using UnityEngine;
using Shark;

public class GC_Level2Pwd_RetHandler
{
    public static void Execute(object msg)
    {
        GC_Level2Pwd_Ret vNetData = msg as GC_Level2Pwd_Ret;
        if(vNetData != null)
        {
            if (vNetData.ForceCancelTimeSpecified)
            {
                GameManager.gameManager.PlayerDataPool.Level2PwdForceCancelTime = vNetData.ForceCancelTime;
                if (vNetData.ShowPanelSpecified && vNetData.ShowPanel)
                {
                    UIManager.ShowUI(UIInfo.Level2PwdUI);
                }
            }
            // Both update events fire for any non-null message, whether or not a time was sent.
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateLevel2PwdPanel);
            CEventManager.Instance.FireEvent(EEventType.Event_Level2PwdRet);
        }
    }
}
