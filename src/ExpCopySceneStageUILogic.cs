using Games.Item;
using Shark;

/// <summary>
/// The experience copy scene's stage panel (shown and hidden by CopySceneStage), and the rule
/// for the experience guardians: a guardian item raises the scene's experience by the percent
/// its item row gives in UseParam, while its time (ActiveTime) has not run out.
/// </summary>
public class ExpCopySceneStageUILogic : ComponentBase
{
    /// <summary>Experience guardian item ids.</summary>
    public static readonly int[] ExpShouHuItemIds = { 110010043, 110010053 };

    /// <summary>Experience bonus in percent of a guardian item; 0 for any other item.</summary>
    public static int GetShouHuExpRate(int nItemId)
    {
        bool isShouHu = false;
        for (int i = 0; i < ExpShouHuItemIds.Length; i++)
        {
            if (ExpShouHuItemIds[i] == nItemId)
            {
                isShouHu = true;
                break;
            }
        }
        if (!isShouHu)
        {
            return 0;
        }
        Tab_CommonItem tab = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
        return tab == null ? 0 : tab.UseParam;
    }

    /// <summary>The best bonus of the guardians the player wears whose time has not run out; 0 when none.</summary>
    public static int GetEquipedShouHuExpRate()
    {
        int best = 0;
        var equipPack = GameManager.gameManager.PlayerDataPool.EquipPack;
        for (int i = 0; i < equipPack.ItemList.Count; i++)
        {
            CItem item = equipPack.ItemList[i];
            if (item == null || item.IsShouHuTimeOut())
            {
                continue;
            }
            int rate = GetShouHuExpRate(item.ItemId);
            if (rate > best)
            {
                best = rate;
            }
        }
        return best;
    }
}
