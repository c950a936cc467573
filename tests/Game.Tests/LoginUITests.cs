using System;
using System.Threading;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class LoginUITests
{
    static void RunUntil(Func<bool> cond, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !cond(); i++) { EngineHost.RunFrame(); Thread.Sleep(2); }
        Assert.True(cond());
    }

    [Fact]
    public void AnEmptyAccountShowsItsMessageOnScreen()
    {
        GameStart.Reset();
        GameObject uiRoot = EngineHost.CreateScenePlaceholder("UIRoot");
        uiRoot.AddComponent<UIRoot>();
        GameObject scene = EngineHost.CreateScenePlaceholder("UpdateUI");
        scene.transform.SetParent(uiRoot.transform);
        scene.SetActive(false);
        scene.AddComponent<UpdateUILogic>().m_UIRoot = uiRoot.transform;
        scene.SetActive(true);
        RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.UILoginInfo) != null, 1200);

        EngineHost.Type("UI Root/BaseUIRoot/LoginUI/m_lstGameObj/0", "");
        EngineHost.Click("UI Root/BaseUIRoot/LoginUI/m_lstUIButton/0");
        RunUntil(() => EngineHost.Screen().Contains("[UILabel: 请输入账号]"), 120);
        Assert.False(NetworkSystem.Instance.IsConnected);
    }
}
