using System.Collections.Generic;
using UnityEngine;
using Shark;

/// <summary>
/// The mini map's state: which scene's map is shown, whether a world transfer was asked for, and a
/// pending walk to a point of the force (ShiLi) battle, which starts on the next update. Also picks
/// the best AFK spot (Tab_OfflineReward) for the player's level.
/// </summary>
public class MiniMapData
{
    public int SceneId = -1;
    public bool m_isRequestWorldTrans = false;

    private bool m_HasShiLiMove = false;
    private Vector3 m_ShiLiMovePos = Vector3.zero;

    public void CleanUp()
    {
        SceneId = -1;
        m_isRequestWorldTrans = false;
        ClearShiLiMove();
    }

    public void StartShiLiMoveTo(float x, float z)
    {
        m_ShiLiMovePos = new Vector3(x, 0, z);
        m_HasShiLiMove = true;
    }

    public void ClearShiLiMove()
    {
        m_HasShiLiMove = false;
    }

    public void Update()
    {
        if (!m_HasShiLiMove)
        {
            return;
        }
        var mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null)
        {
            return;
        }
        m_HasShiLiMove = false;
        mainPlayer.MoveTo(m_ShiLiMovePos);
    }

    /// <summary>
    /// The Tab_OfflineReward row with the highest recommended level the player has reached, or -1.
    /// </summary>
    public static int GetPerfectGuaJiOffLineId()
    {
        int level = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        int bestId = -1;
        int bestLevel = int.MinValue;
        List<Tab_OfflineReward> rows = DataInstance<Tab_OfflineReward>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            if (rows[i].RecMinLv <= level && rows[i].RecMinLv > bestLevel)
            {
                bestLevel = rows[i].RecMinLv;
                bestId = rows[i].Id;
            }
        }
        return bestId;
    }

    /// <summary>
    /// The scene of the best AFK spot, or -1.
    /// </summary>
    public static int GetPerfectGuaJiSceneId()
    {
        int id = GetPerfectGuaJiOffLineId();
        Tab_OfflineReward row = id >= 0 ? DataInstance<Tab_OfflineReward>.Instance.GetDataById(id) : null;
        return row != null ? row.SceneType : -1;
    }
}
