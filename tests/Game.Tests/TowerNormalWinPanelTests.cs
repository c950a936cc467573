using UnityEngine;
using Xunit;

[Collection("engine")]
public class TowerNormalWinPanelTests
{
    const string ExitBtn = "UI Root/PopUIRoot/PveCopyEndUI/m_lstGameObj/14/m_lstGameObj/7";

    // A won copy with no end panel of its own ends on the tower win panel (CopySceneEndData's last
    // branch). Its last reward has no item row: the reveal still ends with the exit button.
    [Fact]
    public void AWinWhoseLastRewardHasNoItemRowStillShowsTheExitButton()
    {
        using var play = new Play("towerwin",
            "wait 1\n" +
            "GC_ENTER_SCENE {\"sceneclass\": 702, \"sceneinst\": 1, \"mainplayerserverid\": 1, \"posX\": 10, \"posZ\": 10, \"CopySceneId\": 702, \"Hp\": 100}\n" +
            "wait 3\n" +
            "GC_CopySceneEnd {\"IsSuccess\": true, \"CopySceneId\": 702, \"IsFirstVictory\": false, \"Exp\": 10, \"RewardItemId\": [102000001, 999999999], \"RewardItemCount\": [1, 1]}\n");

        GameStart.RunUntil(() => GameManager.gameManager.RunningScene == 702 && !LoadingWindow.IsLoading, 2400);
        GameStart.RunUntil(() => EngineHost.Find(ExitBtn) != null && EngineHost.Find(ExitBtn).activeInHierarchy, 6000);
    }
}
