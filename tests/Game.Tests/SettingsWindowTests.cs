using System;
using System.IO;
using System.Threading;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class SettingsWindowTests
{
    static void RunUntil(Func<bool> cond, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !cond(); i++) { EngineHost.RunFrame(); Thread.Sleep(2); }
        Assert.True(cond());
    }

    static string PathOf(GameObject go)
    {
        string path = go.name;
        for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
        return path;
    }

    [Fact]
    public void ASettingChangedInTheSettingsWindowIsKeptAfterReopening()
    {
        GameStart.Reset();
        string script = Path.GetTempFileName();
        // The role's skill plan (the settings window's skill toggles read it).
        File.WriteAllText(script, "GC_ChangeActiveChangeShenTong {\"ChangeShenTongInfo\": [{\"Name\": \"1\"}]}\n");
        var server = new GameServer.Server(0, script);
        server.Start();
        Environment.SetEnvironmentVariable("GAME_SERVER_PORT", server.Port.ToString());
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
            EngineHost.Type("UI Root/BaseUIRoot/LoginUI/m_lstGameObj/0", "settler");
            EngineHost.Click("UI Root/BaseUIRoot/LoginUI/m_lstUIButton/0");
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.MainUI) != null && !LoadingWindow.IsLoading, 1200);
            RunUntil(() => GameManager.gameManager.PlayerDataPool.GetShenTongList() != null, 600);
            int before = PlayerPreferenceData.CombatShakeCamera;

            // As the offline reward window opens it (UIOfflineReward.cs:573).
            UIManager.ShowUI(UIInfo.CombatSetPanel);
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.CombatSetPanel) != null, 300);
            string shake = PathOf(UIManager.GetUIByUIInfo(UIInfo.CombatSetPanel)) + "/m_lstGameObj/27";
            Assert.Equal(before > 0, EngineHost.Find(shake).transform.GetChild(0).gameObject.activeSelf);
            EngineHost.RunFrames(20);
            EngineHost.Click(shake);
            EngineHost.RunFrames(2);
            UIManager.CloseUI(UIInfo.CombatSetPanel);
            EngineHost.RunFrames(2);
            Assert.Null(UIManager.GetUIByUIInfo(UIInfo.CombatSetPanel));

            UIManager.ShowUI(UIInfo.CombatSetPanel);
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.CombatSetPanel) != null, 300);
            Assert.Equal(before <= 0, EngineHost.Find(shake).transform.GetChild(0).gameObject.activeSelf);
            Assert.Equal(before > 0 ? 0 : 1, PlayerPreferenceData.CombatShakeCamera);
        }
        finally
        {
            NetworkSystem.Instance.Reset(true);
            server.Stop();
            Environment.SetEnvironmentVariable("GAME_SERVER_PORT", null);
            File.Delete(script);
        }
    }
}
