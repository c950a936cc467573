using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// Logic of the ShenTong (divine skill) page. Its red points: a ShenTong skill the player has not
/// learnt yet.
/// </summary>
public class ShenTongUI : ComponentBase
{
    private static bool IsOwned(int nSkillId)
    {
        OwnSkillData[] owned = GameManager.gameManager.PlayerDataPool.OwnSkillInfo;
        for (int i = 0; owned != null && i < owned.Length; i++)
        {
            if (owned[i] != null && owned[i].SkillId == nSkillId)
            {
                return true;
            }
        }
        return false;
    }

    public static bool CheckRedPoint_2(Tab_SkillEx info)
    {
        return info != null && info.IsShenTong && !IsOwned(info.Id);
    }

    public static bool CheckRedPoint_1()
    {
        List<Tab_SkillEx> rows = DataInstance<Tab_SkillEx>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            if (CheckRedPoint_2(rows[i]))
            {
                return true;
            }
        }
        return false;
    }
}
