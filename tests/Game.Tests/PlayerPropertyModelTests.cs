using UnityEngine;
using Xunit;

[Collection("engine")]
public class PlayerPropertyModelTests
{
    // Hiding the player's property panel (as a tab page is hidden) hides the player's model in the
    // shared model view: the panel's OnDisable passes false, which hides the model and keeps it.
    [Fact]
    public void HidingThePropertyPanelHidesThePlayerModel()
    {
        using var play = new Play("modelhide");
        UIManager.ShowUI(UIInfo.PlayerAttrUI);
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.PlayerAttrUI) != null, 300);
        EngineHost.RunFrames(5);
        Transform root = GameManager.gameManager.ActiveScene.FakeObjTrans;
        Assert.True(root.childCount > 0 && root.GetChild(root.childCount - 1).gameObject.activeSelf);

        Transform model = root.GetChild(root.childCount - 1);
        ComponentFactory.Inst.GetComponent<MainPlayerPropertyPanel>(UIManager.GetUIByUIInfo(UIInfo.PlayerAttrUI)).ShowOrHide(false);

        Assert.False(model.gameObject.activeSelf);
    }
}
