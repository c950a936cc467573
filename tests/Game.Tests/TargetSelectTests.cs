using System;
using System.IO;
using System.Linq;
using System.Threading;
using Games.LogicObj;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class TargetSelectTests
{
    static void RunUntil(Func<bool> cond, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !cond(); i++) { EngineHost.RunFrame(); Thread.Sleep(2); }
        Assert.True(cond());
    }

    [Fact]
    public void SelectingAMonsterShowsTheTargetFrame()
    {
        GameStart.Reset();
        string script = Path.GetTempFileName();
        File.WriteAllText(script, "GC_CREATE_NPC {\"serverId\": 31, \"dataId\": 526000, \"posX\": 104, \"posZ\": 100, \"curforce\": 1, \"name\": \"Wolf\", \"Level\": 3, \"HpMax\": 100, \"CurHp\": 80}\n");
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
            EngineHost.Type("UI Root/BaseUIRoot/LoginUI/m_lstGameObj/0", "hunter");
            EngineHost.Click("UI Root/BaseUIRoot/LoginUI/m_lstUIButton/0");
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.MainUI) != null && !LoadingWindow.IsLoading, 1200);
            RunUntil(() => Singleton<ObjManager>.Instance.FindObjInScene(31) != null, 600);
            var wolf = (Obj_Character)Singleton<ObjManager>.Instance.FindObjInScene(31);
            Assert.Equal(CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE, Reputation.GetObjReputionType(wolf));

            // As a tap on it does (ProcessInput.CharacterClick).
            ObjManager.Instance.MainPlayer.OnSelectTarget(wolf);
            EngineHost.RunFrames(5);
            string[] frame = EngineHost.Screen().Split('\n').Where(l => l.Contains("Target_Boss/")).ToArray();
            Assert.Contains(frame, l => l.EndsWith("[UILabel: Wolf]"));
            Assert.Contains(frame, l => l.EndsWith("[UILabel: 80/100]"));
        }
        finally
        {
            Singleton<ObjManager>.Instance.ClearSceneObj();
            NetworkSystem.Instance.Reset(true);
            server.Stop();
            Environment.SetEnvironmentVariable("GAME_SERVER_PORT", null);
            File.Delete(script);
        }
    }
}
