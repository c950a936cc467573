/*
 * Builds a TreasureHunterPanel by hand from seven bare objects in an AttributeList, lets it fill
 * while there are no hunts, then adds two hunt stages and fires the update event to check the grid
 * lays the two new rows at different positions.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class TreasureHunterTests
{
    [Fact]
    public void StageRowsThatArriveAfterTheFirstFillAreLaidOutByTheGrid()
    {
        using var play = new Play("hunter");
        var root = new GameObject("TreasureHunterPanel");
        var objs = new List<GameObject>();
        foreach (string name in new[] { "Panel", "SV", "Grid", "Unit", "Square", "Time", "Count" })
            objs.Add(new GameObject(name));
        // The scroll view and grid live on objects 1 and 2, the labels on 5 and 6.
        objs[1].AddComponent<UIScrollView>();
        UIGrid grid = objs[2].AddComponent<UIGrid>();
        objs[2].transform.SetParent(root.transform);
        objs[5].AddComponent<UILabel>();
        objs[6].AddComponent<UILabel>();
        root.AddComponent<AttributeList>().m_lstGameObj = objs;

        // The page fills (and its grid starts) before the server's stages come; their update adds two rows.
        root.CheckAndAddComp<TreasureHunterPanel>();
        // The first fill runs here, before any stage exists.
        EngineHost.RunFrames(2);
        List<SMDBonusStatus> hunts = GameManager.gameManager.PlayerDataPool.TreasureActivityData.HuntList;
        hunts.Add(new SMDBonusStatus { Id = 1 });
        hunts.Add(new SMDBonusStatus { Id = 2 });
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTreasureHunterPanel);
        EngineHost.RunFrames(2);
        Assert.Equal(2, grid.transform.childCount);
        // Equal positions would mean the grid never placed the late rows.
        Assert.NotEqual(grid.transform.GetChild(0).localPosition, grid.transform.GetChild(1).localPosition);
        // Cleared so the shared player data holds no stages for later tests.
        hunts.Clear();
    }
}
