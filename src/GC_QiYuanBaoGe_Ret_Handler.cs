/*
 * Saves the free end time only when it is positive, then shows the QiYuanBaoGe UI. Once the UI is
 * shown, it fires the reward-animation event with a flag that tells whether the UI had to be newly
 * opened.
 */
using Shark;

public class GC_QiYuanBaoGe_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_QiYuanBaoGe_Ret vMsg = msg as GC_QiYuanBaoGe_Ret;
        if (vMsg == null)
        {
            return;
        }

        PlayerData vPlayerData = GameManager.gameManager.PlayerDataPool;
        if (vMsg.QiYuanBaoGeFreeEndTime > 0)
            vPlayerData.QiYuanBaoGeFreeEndTime = vMsg.QiYuanBaoGeFreeEndTime;

        var ui = UIManager.GetUIByUIInfo((int)EUIAssetID.QiYuanBaoGe);
        if (ui == null)
        {
            UIManager.ShowUI((int)EUIAssetID.QiYuanBaoGe, (bSuccess, param)=> {
                //已经播奖励的动画了，开启抽奖界面就检查按钮是否可点
                    CEventManager.Instance.FireEvent(EEventType.Event_QiYuanBaoGe_PlayRewardsAnim, vMsg, true);
            });
        }
        else
        {
            // When the UI is already open, its animation flag is cleared before the new reward
            // animation is requested.
            QiYuanBaoGeUILogic.m_isInAnim = false;

            UIManager.ShowUI((int)EUIAssetID.QiYuanBaoGe, (bSuccess, param) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_QiYuanBaoGe_PlayRewardsAnim, vMsg, false);
            });
        }
    }
}
