/*
 * CheckGuildFormationAlert walks the player's formation levels and returns true at the first index
 * that passes CheckGuildFormationAlertByIndex. A null list, or no passing index, gives false.
 */
using System.Collections.Generic;
using Shark;

/// <summary>
/// 帮会阵法升级界面。提示（红点）规则：阵法 index（Tab_GuildFormationTypeNew 行号 index * 1000）
/// 在玩家等级达到 LevelLimit、玩家的阵法等级低于帮会阵法等级、且还有下一级
/// （Tab_GuildFormationLevel 行 level + 1）时可升级。玩家各阵法的等级在
/// PlayerData.GuildFormationList（下标即阵法 index）。
/// </summary>
public class GuildFormationUpgradeUI : ComponentBase
{
    public static bool CheckGuildFormationAlert()
    {
        List<int> lstLevel = GameManager.gameManager.PlayerDataPool.GuildFormationList;
        if (lstLevel == null)
        {
            return false;
        }
        for (int i = 0; i < lstLevel.Count; i++)
        {
            if (CheckGuildFormationAlertByIndex(lstLevel[i], i))
            {
                return true;
            }
        }
        return false;
    }

    public static bool CheckGuildFormationAlertByIndex(int level, int index)
    {
        // Index 2 reads row 2000, and a missing row gives no alert.
        Tab_GuildFormationTypeNew typeData = DataInstance<Tab_GuildFormationTypeNew>.Instance.GetDataById(index * 1000);
        if (typeData == null)
        {
            return false;
        }
        Games.LogicObj.Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        if (player == null || player.BaseAttr == null || player.BaseAttr.Level < typeData.LevelLimit)
        {
            return false;
        }
        if (GameManager.gameManager.GuildManager == null || GameManager.gameManager.GuildManager.GuildContainerForMem == null
            || GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild == null)
        {
            return false;
        }
        // The player's level must stay below the guild's formation level. With a guild level of 3,
        // player levels 0 to 2 can raise an alert.
        if (level >= GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.FormationLevel)
        {
            return false;
        }
        // At level 2 the alert also needs a Tab_GuildFormationLevel row 3 to exist.
        return DataInstance<Tab_GuildFormationLevel>.Instance.GetDataById(level + 1) != null;
    }
}
