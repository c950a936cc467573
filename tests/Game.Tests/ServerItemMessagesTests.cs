using System.Net;
using System.Net.Sockets;
using System.Threading;
using Games.Item;
using Shark;
using Xunit;

[Collection("engine")]
public class ServerItemMessagesTests
{
    [Fact]
    public void PushedItemMessagesFillTheBag()
    {
        if (GameManager.gameManager == null)
            new GameManager().Awake();
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            NetworkSystem.Instance.Init();
            NetworkSystem.Instance.ConnectServer("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            using var server = listener.AcceptTcpClient();
            var ss = server.GetStream();

            var list = new GC_ItemList();
            list.m_lstComItemInBag.Add(new SMDComItem { ItemGuid = 101, ItemId = 20100001, ItemCount = 5 });
            GameStart.WriteFrame(ss, list);
            var add = new GC_Add_ITEM();
            add.m_lstComItem.Add(new SMDComItem { ItemGuid = 103, ItemId = 20100002, ItemCount = 3 });
            add.m_lstEquip.Add(new SMDEquipItem { ItemGuid = 104, ItemId = 10100002 });
            GameStart.WriteFrame(ss, add);
            GameStart.WriteFrame(ss, new GC_Delet_ITEM { m_nItemGuid = 101, m_nItemCount = 2 });

            CItemContainer bag = GameManager.gameManager.PlayerDataPool.BackPack;
            for (int i = 0; i < 300 && (bag.ItemList.Count < 3 || bag.GetItemByGuid(101).ItemCount != 3); i++) { NetworkSystem.Instance.Tick(); Thread.Sleep(10); }
            Assert.Equal(3, bag.ItemList.Count);
            Assert.Equal(3, bag.GetItemByGuid(101).ItemCount);
            Assert.Equal(20100002, bag.GetItemByGuid(103).ItemId);
            Assert.Equal(3, bag.GetItemByGuid(103).ItemCount);
            Assert.Equal(10100002, bag.GetItemByGuid(104).ItemId);
        }
        finally
        {
            NetworkSystem.Instance.Reset(true);
            listener.Stop();
        }
    }
}
