/*
 * Starts from the first scene, clicks login with an empty account, and checks that the prompt
 * appears and that no connection is made.
 */
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class LoginUITests
{
    [Fact]
    public void AnEmptyAccountShowsItsMessageOnScreen()
    {
        GameStart.Reset();
        GameStart.FirstScene();

        // Clears the account field so the check fails on an empty value.
        EngineHost.Type("UI Root/BaseUIRoot/LoginUI/m_lstGameObj/0", "");
        EngineHost.Click("UI Root/BaseUIRoot/LoginUI/m_lstUIButton/0");
        GameStart.RunUntil(() => EngineHost.Screen().Contains("[UILabel: 请输入账号]"), 120);
        // The empty-account check stops the login before any connection is opened.
        Assert.False(NetworkSystem.Instance.IsConnected);
    }
}
