using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class UIInfoWindowTests
{
    [Fact]
    public void AWindowOpenedByItsIdClosesByItsOwnCloseButton()
    {
        GameStart.Reset();
        DataInstance<Tab_UIInfo>.Instance.Load(DataProvider.ReadTableText("Tab_UIInfo"));
        new UIManager().Awake();

        // The achievement share menu, opened as the chat opens it (UIInfo.AchvItemClickMenuPanel);
        // its close button closes UIInfo.AchvItemClickMenu.
        UIManager.ShowUI(UIInfo.AchvItemClickMenuPanel);
        EngineHost.RunFrames(1);
        Assert.NotNull(UIManager.GetUIByUIInfo(UIInfo.AchvItemClickMenuPanel));
        Assert.Contains("UI Root/PopUIRoot/AchvItemClickMenuPanel", EngineHost.Screen());

        EngineHost.Click("UI Root/PopUIRoot/AchvItemClickMenuPanel/m_lstGameObj/6");
        EngineHost.RunFrames(1);
        Assert.Null(UIManager.GetUIByUIInfo(UIInfo.AchvItemClickMenuPanel));
        Assert.DoesNotContain("AchvItemClickMenuPanel", EngineHost.Screen());
        // The next test's clock starts at 0 again: no click of this one may hold its buttons back.
        UIButton.lastClickTime = -1000f;
    }
}
