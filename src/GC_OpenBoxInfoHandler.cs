/*
 * Sends the box info message to the runes treasury UI by event. When that UI is not loaded, it is
 * opened first and the event fires from its load callback.
 */
using Shark;

public class GC_OpenBoxInfoHandler
{
	public static void Execute(object msg)
	{
		GC_OpenBoxInfo vMsg = msg as GC_OpenBoxInfo;
		
		if (vMsg == null) {
		}
		else {
			var bOpen = UIManager.GetUIByUIInfo(UIConfig.OpenRunesTreasury);
			if ((bool)!bOpen){
				UIManager.ShowUI(UIConfig.OpenRunesTreasury ,(bSyncc, vParams) =>
				{
                    CEventManager.Instance.FireEvent<GC_OpenBoxInfo>(EEventType.Event_UpdateBoxInfo, vMsg);
				});
            }else{
				CEventManager.Instance.FireEvent<GC_OpenBoxInfo>(EEventType.Event_UpdateBoxInfo, vMsg);
            }
		}
	}
}
