using System.Net;
using System.Net.Sockets;
using System.Threading;
using Games.LogicObj;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class SceneObjectTests
{
    [Fact]
    public void APushedNpcComesIntoTheSceneWithItsName()
    {
        EngineHost.Reset();
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            NetworkSystem.Instance.Init();
            NetworkSystem.Instance.ConnectServer("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            using var server = listener.AcceptTcpClient();
            GameStart.WriteFrame(server.GetStream(), new GC_CREATE_NPC { serverId = 31, dataId = 1, posX = 12, posZ = 7, name = "Village Elder" });

            Obj_NPC npc = null;
            for (int i = 0; i < 300 && npc == null; i++)
            {
                NetworkSystem.Instance.Tick();
                npc = Singleton<ObjManager>.Instance.FindObjInScene(31) as Obj_NPC;
                Thread.Sleep(10);
            }
            Assert.NotNull(npc);
            Assert.Equal(1, npc.RoleBaseId);
            Assert.Equal(new Vector3(12, 0, 7), npc.Position);
            Assert.Equal("31", npc.gameObject.name);
            Assert.Contains("31/HeadInfo  [UILabel: Village Elder]", EngineHost.Screen());
        }
        finally
        {
            Singleton<ObjManager>.Instance.ClearSceneObj();
            NetworkSystem.Instance.Reset(true);
            listener.Stop();
        }
    }
}
