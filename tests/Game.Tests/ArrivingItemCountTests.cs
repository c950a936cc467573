using System.IO;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ArrivingItemCountTests
{
    [Fact]
    public void AFeedItemThatArrivesTurnsThePetWindowsOwnedNeededCount()
    {
        const string Count = "UI Root/PopUIRoot/PetTabCtrlLogic/MainPanel/PetTrainUILogic/m_lstGameObj/5/ItemCountTxt";
        using var play = new Play("feeder", "GC_ItemList {\"m_lstComItemInBag\": [{\"ItemGuid\": 101, \"ItemId\": 20100001, \"ItemCount\": 5}]}\n"
            + "GC_Delet_ITEM {\"m_nItemGuid\": 101, \"m_nItemCount\": 2}\n");
        var bag = GameManager.gameManager.PlayerDataPool.BackPack;
        GameStart.RunUntil(() => bag.GetItemByGuid(101) != null && bag.GetItemByGuid(101).ItemCount == 3, 600);
        // The function menu (the mini map's button), its 坐骑 row: the pet window with the feed item's cost.
        GameStart.ClickMenuEntry(6);
        GameStart.RunUntil(() => EngineHost.Find(Count) != null, 300);
        Assert.Equal("0/1", EngineHost.Find(Count).GetComponent<UILabel>().text);

        // The feed item (Tab_PetBase 1's ItemID), with a piece of equipment, arrives with the server's next answer to the client's ping.
        File.WriteAllText(play.Script, "on Msg_Ping GC_Add_ITEM {\"m_lstComItem\": [{\"ItemGuid\": 301, \"ItemId\": 103053000, \"ItemCount\": 1}], \"m_lstEquip\": [{\"ItemGuid\": 104, \"ItemId\": 10100002}]}\n");
        GameStart.RunUntil(() => EngineHost.Find(Count).GetComponent<UILabel>().text == "1/1", 6000);
        Assert.Equal(10100002, bag.GetItemByGuid(104).ItemId);
        Assert.Equal(3, bag.GetItemByGuid(101).ItemCount);
    }
}
