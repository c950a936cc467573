// Stand-in for BestHTTP's WebSocket (not the real library): a WebSocket client over .NET's
// ClientWebSocket, raising the delegates declared in src/BestHTTP/WebSocket.
using System;
using System.IO;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace BestHTTP.WebSocket
{
    public class WebSocket
    {
        ClientWebSocket socket;
        CancellationTokenSource cancel;

        public WebSocket(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; private set; }
        public bool IsOpen { get { return socket != null && socket.State == WebSocketState.Open; } }

        public OnWebSocketOpenDelegate OnOpen;
        public OnWebSocketMessageDelegate OnMessage;
        public OnWebSocketBinaryDelegate OnBinary;
        public OnWebSocketClosedDelegate OnClosed;
        public OnWebSocketErrorDelegate OnError;
        public OnWebSocketErrorDescriptionDelegate OnErrorDesc;

        /// <summary>
        /// The connect and receive callbacks here (OnOpen, OnMessage, OnBinary, OnClosed, OnError)
        /// run on .NET thread-pool threads as the tasks finish, unlike BestHTTP, which raises its
        /// WebSocket events on Unity's main thread.
        /// </summary>
        public void Open()
        {
            socket = new ClientWebSocket();
            cancel = new CancellationTokenSource();
            socket.ConnectAsync(Uri, cancel.Token).ContinueWith(t =>
            {
                if (t.IsFaulted)
                {
                    Fail(t.Exception.GetBaseException());
                    return;
                }
                if (OnOpen != null)
                    OnOpen(this);
                Receive();
            });
        }

        public void Send(string message)
        {
            // This blocks the caller until the frame is written, unlike BestHTTP, whose Send
            // queues the frame for its own sending thread and returns at once.
            socket.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(message)), WebSocketMessageType.Text, true, cancel.Token).Wait();
        }

        public void Send(byte[] buffer)
        {
            socket.SendAsync(new ArraySegment<byte>(buffer), WebSocketMessageType.Binary, true, cancel.Token).Wait();
        }

        public void Close()
        {
            Close(1000, "Bye!");
        }

        public void Close(UInt16 code, string message)
        {
            if (IsOpen)
                socket.CloseAsync((WebSocketCloseStatus)code, message, CancellationToken.None).Wait();
        }

        async void Receive()
        {
            var buffer = new byte[8192];
            var whole = new MemoryStream();
            try
            {
                while (socket.State == WebSocketState.Open)
                {
                    WebSocketReceiveResult r = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), cancel.Token);
                    if (r.MessageType == WebSocketMessageType.Close)
                    {
                        if (OnClosed != null)
                            OnClosed(this, (UInt16)(r.CloseStatus ?? WebSocketCloseStatus.NormalClosure), r.CloseStatusDescription);
                        return;
                    }
                    whole.Write(buffer, 0, r.Count);
                    if (!r.EndOfMessage)
                        continue;
                    byte[] data = whole.ToArray();
                    whole.SetLength(0);
                    if (r.MessageType == WebSocketMessageType.Text)
                    {
                        if (OnMessage != null)
                            OnMessage(this, Encoding.UTF8.GetString(data));
                    }
                    else if (OnBinary != null)
                    {
                        OnBinary(this, data);
                    }
                }
            }
            catch (Exception e)
            {
                Fail(e);
            }
        }

        void Fail(Exception e)
        {
            if (OnError != null)
                OnError(this, e);
            if (OnErrorDesc != null)
                OnErrorDesc(this, e.Message);
        }
    }

    /// <summary>The server's answer to the upgrade request.</summary>
    public class WebSocketResponse
    {
        public WebSocketResponse(WebSocket webSocket, string extensionsHeader)
        {
            WebSocket = webSocket;
            ExtensionsHeader = extensionsHeader;
        }

        public WebSocket WebSocket { get; private set; }
        public string ExtensionsHeader { get; private set; }
    }
}

namespace BestHTTP.WebSocket.Frames
{
    public enum WebSocketFrameTypes : byte
    {
        Continuation = 0x0,
        Text = 0x1,
        Binary = 0x2,
        ConnectionClose = 0x8,
        Ping = 0x9,
        Pong = 0xA
    }

    /// <summary>A frame to send.</summary>
    public class WebSocketFrame
    {
        public WebSocketFrame(WebSocket webSocket, WebSocketFrameTypes type, byte[] data, bool isFinal = true)
        {
            WebSocket = webSocket;
            Type = type;
            Data = data;
            IsFinal = isFinal;
        }

        public WebSocket WebSocket { get; private set; }
        public WebSocketFrameTypes Type { get; private set; }
        public byte[] Data { get; set; }
        public bool IsFinal { get; private set; }
    }

    /// <summary>A frame as read from the server.</summary>
    public class WebSocketFrameReader
    {
        public byte Header { get; set; }
        public bool IsFinal { get { return (Header & 0x80) != 0; } }
        public WebSocketFrameTypes Type { get { return (WebSocketFrameTypes)(Header & 0x0F); } }
        public byte[] Data { get; set; }
    }
}
