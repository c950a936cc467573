/*
 * Handles the server's reply to opening a server treasure box. On success, a boss box is not shown
 * locally; instead a follow-up request asks to enter the boss scene for the same target. Gold and
 * silver boxes open the treasure-box UI only when the realm level is high enough, and the UI
 * callback then fires a gold or silver event carrying the target id. Error results show tips
 * chosen by box type. The scene-cannot-enter result fires a seat event instead.
 */
using Games;
using Games.LogicObj;
using Shark;

public class GC_OpenServerBox_RetHandler
{
    /// <summary>
    /// Callback given to UIManager.ShowUI. vParm[0] must be the GC_OpenServerBox_Ret passed there
    /// by Execute. isSucc is not read, and box types other than gold and silver fire nothing.
    /// </summary>
    public static void UpdateTreausreBoxUI(bool isSucc, object[] vParm)
    {
        var obj = vParm[0] as GC_OpenServerBox_Ret;
        if (obj.nType == (int) OpenBoxType.enGoldTreasureBox)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_GoldServerBox, obj.TragetId);
        }
        else if (obj.nType == (int) OpenBoxType.enSilverTreasureBox)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SilverServerBox, obj.TragetId);
        }
    }

    public static void Execute(object msg)
    {
        var recvMsg = msg as GC_OpenServerBox_Ret;
        if (recvMsg == null)
        {
            return;
        }

        // Results without a case are ignored.
        switch (recvMsg.Result)
        {
            case (int) OpenBoxRetType.enSucc:
            //打开UI
            {
                if (recvMsg.nType == (int) OpenBoxType.enBossTreasureBox)
                {
                    var _msg = new CG_OpenServerBox();
                    // The reply's TragetId is echoed back so the server knows which boss box's
                    // scene to enter.
                    _msg.OpenServerBox = (int) OpenBoxCGType.enEnterBossScene;
                    _msg.TragetId = recvMsg.TragetId;
                    NetworkSystem.Instance.SendMessage(_msg);
                }
                else
                {
                    // Stays false for any box type other than gold or silver, so those replies
                    // neither open UI nor show a tip.
                    bool bIsOpen = false;
                    switch (recvMsg.nType)
                    {
                        case (int) OpenBoxType.enGoldTreasureBox:
                            // The check passes for any realm ID at or above Huashen; Hunyuan sets
                            // the bar for silver below.
                            if (GameManager.gameManager.PlayerDataPool.RealmData.AdvancedData.ID >= (int) eBigLevel.Huashen)
                            {
                                bIsOpen = true;
                            }
                            else
                            {
                                //金宝箱UI打开需要符合化神阶段
                                MessageTipManager.ShowTips(2003091);
                            }

                            break;

                        case (int) OpenBoxType.enSilverTreasureBox:
                            if (GameManager.gameManager.PlayerDataPool.RealmData.AdvancedData.ID >= (int) eBigLevel.Hunyuan)
                            {
                                bIsOpen = true;
                            }
                            else
                            {
                                //银宝箱UI打开需要符合合元阶段
                                MessageTipManager.ShowTips(2003092);
                            }

                            break;
                    }

                    if (bIsOpen)
                    {
                        UIManager.ShowUI(UIInfo.IntoBattle_TreasureBox, UpdateTreausreBoxUI, recvMsg);
                    }
                }
            }
                break;

            case (int) OpenBoxRetType.enBoxValid:
            {
                // This case separates only type 1 from every other type, while the no-root case
                // below separates types 1, 2 and the rest.
                if (recvMsg.nType == 1)
                {
                    MessageTipManager.ShowTips(3603);
                }
                else
                {
                    MessageTipManager.ShowTips(3604);
                }
            }
                break;

            case (int) OpenBoxRetType.enBoxNoRoot:
                if (recvMsg.nType == 1)
                {
                    MessageTipManager.ShowTips(3605);
                }
                else if (recvMsg.nType == 2)
                {
                    MessageTipManager.ShowTips(3606);
                }
                else
                {
                    MessageTipManager.ShowTips(3607);
                }

                break;

            case (int) OpenBoxRetType.enNoKeyError:
                MessageTipManager.ShowTips(11624);
                break;

            case (int) OpenBoxRetType.enSceneCanNotEnter:
            {
                // Passes true and the seat number to the seat event's listeners; no tip is shown
                // for this result.
                CEventManager.Instance.FireEvent(EEventType.Event_SetBoxSeat, true, recvMsg.nSeat);
            }
                break;
        }
    }
}
