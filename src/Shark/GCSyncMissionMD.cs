/*
 * Stores one mission data value by index, then fires follow-up events chosen by that index. Each
 * check below is independent, so one index can trigger several of them. The store comes first, so
 * any listener that reads mission data during these events sees the new value.
 */
namespace Shark
{
    public class GCSyncMissionMD
    {
        public static void Execute(object pMsg)
        {
            GC_Sync_MD vMsg = pMsg as GC_Sync_MD;
            if (vMsg == null)
            {
                return;
            }
            // The index arrives as an int and is cast straight to EMissionDataId; the same raw int
            // drives every comparison below.
            GameManager.gameManager.MissionManager.Missions.SetMissionDataById((EMissionDataId)vMsg.m_nIdx, vMsg.m_nData);
            if (vMsg.m_nIdx == 306)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
            }

            //武器显隐图标提示
            if(vMsg.m_nIdx == 1024 || vMsg.m_nIdx == 1025)
            {
                // Equipment red points are rechecked only when bit 173 is set in the player's
                // FunctionOpen flags.
                if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 173))
                {
                    GameManager.gameManager.UpAndRedPointManager.CheckEquipRedPoint();
                }
            }

            //帮派宴会修行结束
            if(vMsg.m_nIdx >= 685 && vMsg.m_nIdx <= 687)
            {
                // The range is inclusive: 685, 686 and 687 each fire the stage count update with
                // true.
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuildDinnerStageCount, true);
            }

            if(vMsg.m_nIdx == 1267)
            {
                // Indices 1267 and 1269 copy the raw data value into the graphics bridge instead
                // of firing an event.
                GfxLogicBrige.Instance.SceneSpecialEffectState = vMsg.m_nData;
            }
            if (vMsg.m_nIdx == 1269)
            {
                GfxLogicBrige.Instance.SceneSpecialModelAndEffectState = vMsg.m_nData;
            }

            if(vMsg.m_nIdx == 2302 || vMsg.m_nIdx == 2303)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenYuSCCount);
            }

            //百万礼盒
            if (vMsg.m_nIdx >= 2702 && vMsg.m_nIdx <= 2706)
            {
                // Inclusive, so the five indices 2702 through 2706 all fire it.
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateBaiWanState);
            }

            //百万礼盒2
            if (vMsg.m_nIdx >= 2713 && vMsg.m_nIdx <= 2717)
            {
                // Inclusive, covering the five indices 2713 through 2717.
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateBaiWanState2);
            }

            //新增月卡和感恩卡
            if(vMsg.m_nIdx == 3203)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_NewVIPRedPointUpdate);
            }
            // Runs only while NewVipPanel is open. Each entry of the buyable VIP card index list
            // is compared, and a match fires both VIP events; the loop does not break, so an index
            // listed twice fires them twice.
            if(UIManager.GetUIByUIInfo(UIInfo.NewVipPanel))
            {
                for (int i = 0; i < Utils.GetCanBuyVIPCardMDList().Count; i++)
                {
                    if (vMsg.m_nIdx == Utils.GetCanBuyVIPCardMDList()[i])
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_NewVIPRedPointUpdate);
                        CEventManager.Instance.FireEvent(EEventType.Event_UpdateVipUIPanel);
                    }
                }
            }

            if (vMsg.m_nIdx == 1018)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateVipUIPanel);
            }

            // The invest index comes from Utils, and the request event fires only while
            // YuanBaoInvestPanel is open.
            if (vMsg.m_nIdx == Utils.GetYuanBaoInvestRMBMDID())
            {
                if (UIManager.GetUIByUIInfo(UIInfo.YuanBaoInvestPanel) != null)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_YuanBanInestReq);
                }
            }

            // Follows the same pattern as the VIP card check: while NewFirstPanel is open, any
            // first recharge index that matches fires the red point event.
            if (UIManager.GetUIByUIInfo(UIInfo.NewFirstPanel))
            {
                for (int i = 0; i < Utils.GetFirstRechargeMDList().Count; i++)
                {
                    if (vMsg.m_nIdx == Utils.GetFirstRechargeMDList()[i])
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_NewFirstRedPoint);                        
                    }
                }
            }
        }
    }
}
