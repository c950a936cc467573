/*
 * Reacts to the server's verdict on an activity-reward claim. Type selects the reward category,
 * nParam1 carries a result code, and nParam2 carries a category-specific value. In every branch
 * that checks nParam1, code 0 fires the category's done or refresh events. Some other codes show
 * tips, and codes with empty branches do nothing. The welfare red-point event at the end fires for
 * every message of this type, including unknown categories and branches that leave the switch
 * early.
 */
using Shark;
using Games.Item;

public class GC_ActiveRewardJudgeHandler
{
    public static void Execute(object msg)
    {
        var _msg = msg as GC_ActiveRewardJudge;
        if (_msg == null)
            return;

        // RUT_ETD, RUT_MIRROR_REWARD, RUT_QIECUO_REWARD, RUT_REAL_PAY_TOTAL_RECHARGE and
        // RUT_MOYUTEQUAN fire their events whatever nParam1 holds. Every other case inspects
        // nParam1 first.
        switch (_msg.Type)
        {
            case (int)ACTIVE_REWARD_USE_TYPE.RUT_ACTIVITY:
                // Code 0 marks the daily activity done and 15 shows a tip. Code 2 runs two
                // client-side checks in order, and each shows its own tip when it fails.
                if (_msg.nParam1 == 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SetDailyDone);
                }
                else if (_msg.nParam1 == 1)
                {
                }
                else if (_msg.nParam1 == 2)
                {
                    //战力的活跃度需要满足条件
                    int nMonsterTimes =
                        GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
                            EMissionDataId.MDI_MonsterIviteTimes);

                    // Only the last two decimal digits of the mission value count. For example,
                    // 205 gives 5, which is at least 3, so the limit tip shows.
                    int nLimitTimes = nMonsterTimes % 100;
                    if (nLimitTimes >= 3)
                    {
                        MessageTipManager.ShowTips(8704);
                        // This break leaves the whole switch, so the diamond check below is
                        // skipped; the final red-point event still fires.
                        break;
                    }

                    //活跃度手动获取需要钻石满足条件
                    if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)eMoneyType.MoneyType_Zuanshi) <
                        10)
                    {
                        // Reached only when the limit count is below 3 and the Zuanshi balance is
                        // under 10.
                        MessageTipManager.ShowTips(93118);
                        break;
                    }
                }
                else if (_msg.nParam1 == 15)
                {
                    MessageTipManager.ShowTips(1628);
                }

                break;

            case (int)ACTIVE_REWARD_USE_TYPE.RUT_ONLINE:
                // For online, level-up, dice and seven-day rewards, only code 0 does anything; the
                // category's other listed code has an empty branch.
                if (_msg.nParam1 == 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SetOnLineDone);
                }
                else if (_msg.nParam1 == 3)
                {
                }

                break;

            case (int)ACTIVE_REWARD_USE_TYPE.RUT_LEVELUP:
                if (_msg.nParam1 == 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SetLevelUpDone);
                }
                else if (_msg.nParam1 == 4)
                {
                }

                break;

            case (int)ACTIVE_REWARD_USE_TYPE.RUT_DICE:
                if (_msg.nParam1 == 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateDiceInfo);
                    // The general dice refresh fires first, and then nParam2 is sent as the dice
                    // point.
                    CEventManager.Instance.FireEvent(EEventType.Event_SetDicePoint, _msg.nParam2);
                }
                else if (_msg.nParam1 == 5)
                {
                }

                break;

            case (int)ACTIVE_REWARD_USE_TYPE.RUT_SEVENDAY_RWD:
                if (_msg.nParam1 == 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SetSevenDayDone);
                    CEventManager.Instance.FireEvent(EEventType.Event_CheckSevenDayRedPoint);
                    CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint_RightNow);
                }
                else if (_msg.nParam1 == 6)
                {
                }

                break;
            case (int)ACTIVE_REWARD_USE_TYPE.RUT_FIRST_RECHARGE_RWD: //首冲
                if (_msg.nParam1 == 0)
                {
                    // The two true arguments go to the first-recharge button listeners, and the
                    // top-right menu refreshes afterwards.
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateFirstRechargeBtn, true, true);
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateTopRightMenu);
                }
                else if (_msg.nParam1 == 15)
                {
                    MessageTipManager.ShowTips(1628);
                }

                break;
            case (int)ACTIVE_REWARD_USE_TYPE.RUT_RECHARGE_RWD: //累充
                if (_msg.nParam1 == 0)
                {
                    // The recharge panel closes only if the mission flag already shows the
                    // total-recharge reward as taken. The top-right menu refreshes either way.
                    if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId
                            .MFI_TotalRechargeReward_IsGot))
                    {
                        UIManager.CloseUI((int)UIInfo.RechargePanel);
                    }

                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateTopRightMenu);
                }
                else if (_msg.nParam1 == 15)
                {
                    MessageTipManager.ShowTips(1628);
                }

                break;


            case (int)ACTIVE_REWARD_USE_TYPE.RUT_NEW_SERVER_PAY_RWD:
                // New-server pay and consume rewards react only to code 0.
                if (_msg.nParam1 == 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdatePayGiftDone);
                }

                break;

            case (int)ACTIVE_REWARD_USE_TYPE.RUT_NEW_SERVER_CONSUME_RWD:
                if (_msg.nParam1 == 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateConsumeGiftDone);
                }

                break;
            case (int)ACTIVE_REWARD_USE_TYPE.RUT_FIND_SYSTEM:
                // On success, reward info and the red point refresh before the treasure find panel
                // closes. Codes 11, 16 and 15 show tips instead.
                if (_msg.nParam1 == 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdataFindRewardInfo);
                    CEventManager.Instance.FireEvent(EEventType.Event_FindRedPoint);
                    UIManager.CloseUI((int)UIInfo.TreasureFindPanel);
                }
                else if (_msg.nParam1 == 11)
                {
                    MessageTipManager.ShowTips(36000);
                    var _item = new CItem();
                    _item.ItemId = 150000010;
                }
                else if (_msg.nParam1 == 16)
                {
                    MessageTipManager.ShowTips(93118);
                }
                else if (_msg.nParam1 == 15)
                {
                    MessageTipManager.ShowTips(1628);
                }

                break;
            case (int)ACTIVE_REWARD_USE_TYPE.RUT_SIGN_MISS_DATA:
                if (_msg.nParam1 == 0)
                {
                    // On success, BitOperator.SetBitFlag sets the nParam2 flag in the stored
                    // sign-in value, and the value is written back. This way the mission data is
                    // already current when the sign panel update receives nParam2.
                    int iSignFlag = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
                        EMissionDataId.MDI_SIGN);
                    iSignFlag = BitOperator.SetBitFlag(iSignFlag, _msg.nParam2, true);
                    GameManager.gameManager.MissionManager.Missions.SetMissionDataById(EMissionDataId.MDI_SIGN,
                        iSignFlag);
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateSignPanel, _msg.nParam2);
                }

                break;
            case (int)ACTIVE_REWARD_USE_TYPE.RUT_ETD:
            {
                CEventManager.Instance.FireEvent(EEventType.Event_DaZhiGouDailyUpdate);
                CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
            }
                break;
            case (int)ACTIVE_REWARD_USE_TYPE.RUT_MIRROR_REWARD:
            {
                CEventManager.Instance.FireEvent(EEventType.Event_NewFirstRedPoint);
            }
                break;

            case (int)ACTIVE_REWARD_USE_TYPE.RUT_QIECUO_REWARD:
            {
                CEventManager.Instance.FireEvent(EEventType.Event_NewFirstRedPoint);
            }
                break;

            case (int)ACTIVE_REWARD_USE_TYPE.RUT_REAL_PAY_TOTAL_RECHARGE:
            {
                CEventManager.Instance.FireEvent(EEventType.Event_RealPayTotalRechargeDailyUpdate);
                CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
            }
                break;
            case (int)ACTIVE_REWARD_USE_TYPE.RUT_MOYUTEQUAN:
            {
                CEventManager.Instance.FireEvent(EEventType.Event_MoYuTeQuanDailyUpdate);
                CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
            }
                break;
        }

        CEventManager.Instance.FireEvent(EEventType.EventCheckFuLiRedPoint);
    }
}
