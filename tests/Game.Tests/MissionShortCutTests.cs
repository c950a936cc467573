using System.Net;
using System.Net.Sockets;
using System.Threading;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class MissionShortCutTests
{
    [Fact]
    public void APushedMissionAppearsInTheMissionList()
    {
        EngineHost.Reset();
        // Handlers of the windows an earlier test left behind go, as on the way back to login.
        CEventManager.Instance.Clear();
        if (GameManager.gameManager == null)
            new GameManager().Awake();
        GameObject root = EngineHost.CreateScenePlaceholder("MissionRoot");
        // Shown as the mission/team panel shows it (SwitchMissionTeamUILogic.InitNormalPanel).
        ComponentFactory.Inst.CheckAndCreateComponent(root, typeof(MissionShortCut)).SetRootObjActive(true);
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            NetworkSystem.Instance.Init();
            NetworkSystem.Instance.ConnectServer("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            using var server = listener.AcceptTcpClient();
            var add = new GC_AddMission();
            add.missionUnit = new SMDMissionUnit { MissionId = 1, State = (int)EMission_State.eMS_Finished };
            GameStart.WriteFrame(server.GetStream(), add);

            for (int i = 0; i < 300 && !GameManager.gameManager.MissionManager.IsHaveMission(1); i++) { NetworkSystem.Instance.Tick(); Thread.Sleep(10); }
            EngineHost.RunFrames(1);
            // The mission's row under the list's grid shows its name from Tab_MissionDictionary.
            Assert.Contains("MissionRoot/UIGrid/0/m_lstLabel/0  [UILabel: [FFD376]拜见村长]", EngineHost.Screen());
        }
        finally
        {
            GameManager.gameManager.MissionManager.DelMission(1);
            NetworkSystem.Instance.Reset(true);
            listener.Stop();
        }
    }
}
