/*
 * Replaces the marry match panel with the marry test icon panel and passes the message's list to
 * the new panel through an event.
 */
using Games;
using System.Collections.Generic;

namespace Shark
{
    public class GC_ChooseListQingYuan_Handler
    {
        public static void Execute(object msg)
        {
            GC_ChooseListQingYuan vMsg = msg as GC_ChooseListQingYuan;
            if (null == vMsg)
            {
                return;
            }
            // The match panel is closed only when it is currently open.
            if (UIManager.GetUIByUIInfo(UIInfo.MarryMatchPanel) != null)
            {
                UIManager.CloseUI(UIInfo.MarryMatchPanel);
            }
            
            // The list is sent from the show callback, so the event fires after the test icon
            // panel has been shown.
            UIManager.ShowUI(UIInfo.MarryTestIconPanel, (vSync, vParam) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateMarryTestIconPanel, vMsg.List);
            });
        }
    }
}
