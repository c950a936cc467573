using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Shark;
using Xunit;

[Collection("engine")]
public class NetworkSystemTests
{
    // Frame: varint32 payload length, then payload = 2-byte big-endian opcode + protobuf body.
    static byte[] ReadFrame(NetworkStream s)
    {
        int len = 0, shift = 0, b;
        do { b = s.ReadByte(); if (b < 0) throw new EndOfStreamException(); len |= (b & 0x7F) << shift; shift += 7; } while ((b & 0x80) != 0);
        var buf = new byte[len];
        for (int r = 0; r < len; ) r += s.Read(buf, r, len - r);
        return buf;
    }

    [Fact]
    public void ConnectsSendsAndDispatchesToHandler()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        try
        {
            NetworkSystem.Instance.Init();
            NetworkSystem.Instance.ConnectServer("127.0.0.1", port);
            Assert.True(NetworkSystem.Instance.IsConnected);
            using var server = listener.AcceptTcpClient();
            var ss = server.GetStream();
            ss.ReadTimeout = 5000;

            // client -> server: the listener decodes the same fields
            NetworkSystem.Instance.SendMessage(new Msg_CS_Ask_Login { strAccount = "acc1", channelId = 7 });
            byte[] frame = ReadFrame(ss);
            Assert.Equal(3, (frame[0] << 8) | frame[1]);
            var got = Assert.IsType<Msg_CS_Ask_Login>(ProtoNetSerializeHelper.Decode(frame, frame.Length));
            Assert.Equal("acc1", got.strAccount);
            Assert.Equal(7, got.channelId);

            // server -> client: GC_LOGIN_RET is handled by VRPG.Packets.Login.GCLoginRetHandler (first commit)
            GameStart.WriteFrame(ss, new GC_LOGIN_RET { result = 0, validateresult = 0, session = "S-42" });
            for (int i = 0; i < 300 && !NetworkSystem.Instance.IsLogin; i++) { NetworkSystem.Instance.Tick(); Thread.Sleep(10); }
            Assert.True(NetworkSystem.Instance.IsLogin);
            Assert.Equal("S-42", NetworkSystem.Instance.Session);
        }
        finally
        {
            NetworkSystem.Instance.Reset(true);
            listener.Stop();
        }
    }
}
