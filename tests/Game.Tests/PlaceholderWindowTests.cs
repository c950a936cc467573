using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class PlaceholderWindowTests
{
    static void RunUntil(Func<bool> cond, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !cond(); i++) { EngineHost.RunFrame(); Thread.Sleep(2); }
        Assert.True(cond());
    }

    [Fact]
    public void WindowsWhoseAwakeReadsChildrenByIndexAndValueListsComeUpWhole()
    {
        GameStart.Reset();
        var server = new GameServer.Server(0, null);
        server.Start();
        Environment.SetEnvironmentVariable("GAME_SERVER_PORT", server.Port.ToString());
        var errors = new List<string>();
        // The faults of these windows' placeholders: a child asked by index, a list read by index in the money bar or the settings window.
        Application.LogCallback log = (text, stack, type) =>
        {
            string all = text + stack;
            if (all.Contains("out of bounds") || all.Contains("UiMoneyOpt.cs") || all.Contains("CombatSetLogic.cs")) errors.Add(text);
        };
        try
        {
            GameObject uiRoot = EngineHost.CreateScenePlaceholder("UIRoot");
            uiRoot.AddComponent<UIRoot>();
            GameObject scene = EngineHost.CreateScenePlaceholder("UpdateUI");
            scene.transform.SetParent(uiRoot.transform);
            scene.SetActive(false);
            scene.AddComponent<UpdateUILogic>().m_UIRoot = uiRoot.transform;
            scene.SetActive(true);
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.UILoginInfo) != null, 1200);
            EngineHost.Type("UI Root/BaseUIRoot/LoginUI/m_lstGameObj/0", "setter");
            EngineHost.Click("UI Root/BaseUIRoot/LoginUI/m_lstUIButton/0");
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.MainUI) != null && !LoadingWindow.IsLoading, 1200);
            EngineHost.RunFrames(30);
            Application.logMessageReceived += log;

            // The settings window: its Awake wires each switch's two children (GetChild 0 and 1),
            // then the shake toggle (object 27).
            UIManager.ShowUI(UIInfo.CombatSetPanel);
            EngineHost.RunFrames(30);
            int shake = PlayerPreferenceData.CombatShakeCamera;
            EngineHost.Click("UI Root/PopUIRoot/CombatSetLogic/m_lstGameObj/27");
            Assert.Equal(shake > 0 ? 0 : 1, PlayerPreferenceData.CombatShakeCamera);

            // The shop: its title's money bar is a pooled copy of the title's template, whose Awake
            // reads the copy's object and int lists; InitBtn reads each slot's children 0 and 2.
            UIManager.ShowUI(UIInfo.ShopTabLogicRoot);
            EngineHost.RunFrames(5);
            // (The title is the shop's object 1, its money root the title's object 4, the bar named after its template, object 5.)
            GameObject barObj = EngineHost.Find("UI Root/PopUIRoot/ShopTabLogic/m_lstGameObj/1/m_lstGameObj/4/5");
            UIMoneyOpt bar = ComponentFactory.Inst.GetComponent<UIMoneyOpt>(barObj);
            Assert.Equal(5, bar.m_lstItem.Count);
            Assert.NotNull(UIEventListener.Get(bar.m_lstItem[4]).onClick);
            Assert.True(barObj.activeInHierarchy);
            Assert.Empty(errors);
        }
        finally
        {
            Application.logMessageReceived -= log;
            NetworkSystem.Instance.Reset(true);
            server.Stop();
            Environment.SetEnvironmentVariable("GAME_SERVER_PORT", null);
        }
    }
}
