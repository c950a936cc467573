/*
 * Raises the role to level 500, moves it into copy scene 1600, and checks that the ZhanJia button
 * in the copy's rank panel becomes active.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ShenWangZhanJiaCopyTests
{
    /// <summary>
    /// The button lives in the main UI's minimap area, under the copy's rank panel.
    /// </summary>
    const string ZhanJiaBtn = "UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/1/MiniMapRoot/m_lstGameObj/0/TopRight/Top/CopySceneRank/BtnList/ZhanJiaUIBtn";

    [Fact]
    public void ARoleAtLevel500InTheZhanJiaCopySeesItsButton()
    {
        // The level-up comes before the scene change, so the rank panel is built with level 500.
        using var play = new Play("zhanjia",
            "GC_UserLevelUp {\"ObjId\": 1, \"Level\": 500, \"ExpLeft\": 0}\n" +
            "GC_ENTER_SCENE {\"sceneclass\": 1600, \"sceneinst\": 1, \"mainplayerserverid\": 1, \"posX\": 10, \"posZ\": 10, \"CopySceneId\": 1600, \"Hp\": 100}\n");

        // The copy's rank panel, built with the role's inherit data from the login, shows the button.
        GameStart.RunUntil(() => GameManager.gameManager.RunningScene == 1600 && !LoadingWindow.IsLoading, 2400);
        // The button can exist before it is shown, so the wait checks activeInHierarchy as well.
        GameStart.RunUntil(() => EngineHost.Find(ZhanJiaBtn) != null && EngineHost.Find(ZhanJiaBtn).activeInHierarchy, 600);
    }
}
