/*
 * Handles the formation upgrade reply. Each listed Result code shows its tip, and Result 0 also
 * plays a sound, raises the stored entry for the formation at FormationIndex by one and notifies
 * listeners with that index.
 */
using System;
using Shark;

public class GC_UpgradePlayerFormation_RetHandler
{
	public static void Execute(object msg)
	{
		GC_UpgradePlayerFormation_Ret gc_UpgradePlayerFormation_Ret = msg as GC_UpgradePlayerFormation_Ret;
		if (gc_UpgradePlayerFormation_Ret == null)
		{
			return;
		}
		if (gc_UpgradePlayerFormation_Ret.Result == 1)
		{
			MessageTipManager.ShowTips(2003096, Array.Empty<object>());
		}
		if (gc_UpgradePlayerFormation_Ret.Result == 60)
		{
			MessageTipManager.ShowTips(3536, Array.Empty<object>());
		}
		if (gc_UpgradePlayerFormation_Ret.Result == 63)
		{
			MessageTipManager.ShowTips(3537, Array.Empty<object>());
		}
		if (gc_UpgradePlayerFormation_Ret.Result == 56)
		{
			// Result 56 fills the tip with the name of the money type carried in the reply, cast
			// to MONEYTYPE.
			MessageTipManager.ShowTips(3535, new object[]
			{
				Utils.GetMoneyName((MONEYTYPE)gc_UpgradePlayerFormation_Ret.MoneyType)
			});
		}
		if (gc_UpgradePlayerFormation_Ret.Result == 0)
		{
			MessageTipManager.ShowTips(2003097, Array.Empty<object>());
			GameManager.gameManager.SoundManager.PlaySoundEffect(21038, 1f);
			// The entry is incremented locally, not set from a server value; for example, a stored
			// 3 becomes 4.
			GameManager.gameManager.PlayerDataPool.GuildFormationList[gc_UpgradePlayerFormation_Ret.FormationIndex]++;
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ShowFormation, gc_UpgradePlayerFormation_Ret.FormationIndex, null);
			GameManager.gameManager.UpAndRedPointManager.CheckZhanZhen();
		}
	}
}
