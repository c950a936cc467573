/*
 * Fires panel and red point events for a reply, branching on the reply's type: an operation result
 * or an info result. Only the success code of each branch fires events; failure and unlisted codes
 * do nothing.
 */
using Shark;

public class GC_ShenQiRenZhu_RetHandler
{
	public static void Execute(object msg)
	{
		GC_ShenQiRenZhu_Ret gC_ShenQiRenZhu_Ret = msg as GC_ShenQiRenZhu_Ret;
		if (gC_ShenQiRenZhu_Ret == null) { }
		else
		{
			// On operation success the index goes with the panel event. The info branch fires the
			// tag event without data. Both then fire the same two red point events.
			if (gC_ShenQiRenZhu_Ret.Type == (int)EShenQiRenZhuRetType.ResultOper)
			{
				switch (gC_ShenQiRenZhu_Ret.RetType)
				{
					case (int)EShenQiRenZhuOperReturn.ESQRZOR_Success:
						CEventManager.Instance.FireEvent<int>(EEventType.Event_ShenQiRenZhuPanel,
							gC_ShenQiRenZhu_Ret.Index);
						CEventManager.Instance.FireEvent(EEventType.Event_ShenQiRenZhuTagRedPoint);
						CEventManager.Instance.FireEvent(EEventType.EventCheckFuLiRedPoint);
						break;
					case (int)EShenQiRenZhuOperReturn.ESQRZOR_Failure:
						break;
				}
			}
			else
			{
				switch (gC_ShenQiRenZhu_Ret.RetType)
				{
					case (int)EShenQiRenZhuInfoReturn.ESQRZIR_Success:
						CEventManager.Instance.FireEvent(EEventType.Event_ShenQiRenZhuTag);
						CEventManager.Instance.FireEvent(EEventType.Event_ShenQiRenZhuTagRedPoint);
						CEventManager.Instance.FireEvent(EEventType.EventCheckFuLiRedPoint);
						break;
					case (int)EShenQiRenZhuInfoReturn.ESQRZIR_Failure:
						break;
				}
			}
		}
	}
}
