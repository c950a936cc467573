/*
 * Handles the ShenWangShiLian open reply by Ret_Type. Type 1 shows a tip and refreshes the trial
 * and FuLi red point. Type 2 sets both the new and shown artifact ids to 205, closes the calendar
 * and, if it is open, the unlock window, then opens the artifact star window. Other values do
 * nothing.
 */
using Games.LogicObj;
using Shark;
using UnityEngine;


public class GC_OpenShenWangShiLian_Handler
{
    public static void Execute(object msg)
    {
        GC_OpenShenWangShiLian vNetData = msg as GC_OpenShenWangShiLian;
        if (vNetData == null) return;

        switch (vNetData.Ret_Type)
        {
            case 1:
                MessageTipManager.ShowTips(GlobalMsgIDDefine.SYSTEM_SQSWSL);
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenWangLiLian);
                CEventManager.Instance.FireEvent(EEventType.EventCheckFuLiRedPoint);
                break;
            case 2:

                GameManager.gameManager.PlayerDataPool.ArtifactData.GetNewArtifactId = 205;
                GameManager.gameManager.PlayerDataPool.ArtifactData.ShowArtifactId = 205;
                UIManager.CloseUI(UIInfo.CalendarUI);
                if (UIManager.GetUIByUIInfo(UIInfo.UnLockActUI) != null)
                    UIManager.CloseUI(UIInfo.UnLockActUI);
                UIManager.ShowUI(UIInfo.ArtifactStarUI);

                break;
        }
    }
}
