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
        using var play = new Play("feeder");
        // The function menu (the mini map's button), its 坐骑 row: the pet window with the feed item's cost.
        EngineHost.RunFrames(30);
        EngineHost.Click("UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/1/MiniMapRoot/m_lstUIButton/2");
        GameStart.RunUntil(() => EngineHost.Find("UI Root/PopUIRoot/FunctionSetLogic/m_lstGameObj/1/6/m_lstUIButton/0") != null, 300);
        EngineHost.RunFrames(30);
        EngineHost.Click("UI Root/PopUIRoot/FunctionSetLogic/m_lstGameObj/1/6/m_lstUIButton/0");
        GameStart.RunUntil(() => EngineHost.Find(Count) != null, 300);
        Assert.Equal("0/1", EngineHost.Find(Count).GetComponent<UILabel>().text);

        // The feed item (Tab_PetBase 1's ItemID) arrives with the server's next answer to the client's ping.
        File.WriteAllText(play.Script, "on Msg_Ping GC_Add_ITEM {\"m_lstComItem\": [{\"ItemGuid\": 301, \"ItemId\": 103053000, \"ItemCount\": 1}]}\n");
        GameStart.RunUntil(() => EngineHost.Find(Count).GetComponent<UILabel>().text == "1/1", 6000);
    }
}
