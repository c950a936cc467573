/*
 * Handles the reply to a YueKa request by result code. Success and failure both split on the merge
 * flag. A merged reply only fires activity or red point events, while an unmerged one stores the
 * YueKa stage first and fires the recharge red point check. Both end by updating the YueKa panel,
 * and lack of money opens the store.
 */
using Shark;

public class GC_YueKa_RetHandler
{
	public static void Execute(object msg)
	{
		GC_YueKa_Ret gC_YueKa_Ret = msg as GC_YueKa_Ret;
		if (gC_YueKa_Ret == null) { }
		else
		{
			switch (gC_YueKa_Ret.RetType)
			{
				case (int)EYueKaAskType.ERetType_Success:
				{
					// The merge path is taken only if the flag is both present and true; an absent
					// flag counts as unmerged.
					if (gC_YueKa_Ret.IsMergeTouZiSpecified && gC_YueKa_Ret.IsMergeTouZi)
					{
						CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu);
						MessageTipManager.ShowTips((int)EMessageTipID.MTID_Yueka);
						CEventManager.Instance.FireEvent(EEventType.Event_XianYuRedPoint);
					}
					else
					{
						GameManager.gameManager.PlayerDataPool.YueKaStage = gC_YueKa_Ret.YueKaStage;
						MessageTipManager.ShowTips((int)EMessageTipID.MTID_Yueka);
						CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint);
					}

					CEventManager.Instance.FireEvent(EEventType.Event_UpdateYueKaPanel);
					break;
				}
				case (int)EYueKaAskType.ERetType_LackMoney:
				{
					UIManager.ShowUI(UIInfo.StoreDialog);
					break;
				}
				case (int)EYueKaAskType.ERetType_Failed:
				{
					// Failure follows the same merge split as success but shows no tip.
					if (gC_YueKa_Ret.IsMergeTouZiSpecified && gC_YueKa_Ret.IsMergeTouZi)
					{
						CEventManager.Instance.FireEvent(EEventType.Event_XianYuRedPoint);
					}
					else
					{
						GameManager.gameManager.PlayerDataPool.YueKaStage = gC_YueKa_Ret.YueKaStage;
						CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint);
					}
					CEventManager.Instance.FireEvent(EEventType.Event_UpdateYueKaPanel);
					break;
				}
			}
		}
	}
}
