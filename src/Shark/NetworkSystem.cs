using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;

namespace Shark
{
    /// <summary>
    /// The game's connection to its server: connects through NettyWorkHelper, sends, and each Tick
    /// receives, queues and hands every message to the handler written for its type.
    /// </summary>
    public class NetworkSystem
    {
        private static NetworkSystem m_Instance = new NetworkSystem();

        public static NetworkSystem Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Milliseconds between two pings while logged in; each pong sets the server clock.
        /// </summary>
        const long PING_INTERVAL_MS = 10000;

        public string Session = "";
        /// <summary>
        /// Set by the login reply's handler; HotFixStart.AutoLogin waits on LoginSuccess for it.
        /// </summary>
        public bool IsLogin
        {
            get { return m_IsLogin; }
            set
            {
                m_IsLogin = value;
                if (value)
                    HotFixStart.LoginSuccess = true;
            }
        }
        bool m_IsLogin = false;
        public bool IsSendLogin = false;
        public bool IsTrytoResetClient = false;
        /// <summary>
        /// 1 while connected to a guest server (GC_SwitchServer), 0 on the main server.
        /// </summary>
        public int m_GuestType = 0;
        public string errorMsg = "";
        /// <summary>
        /// While false, received messages wait in the queue (a scene change sets it false until
        /// the scene is ready).
        /// </summary>
        public bool CanProcessMsg = true;

        public bool IsConnected
        {
            get { return NetWorkHelper.Instance.IsConnected; }
        }

        string m_Ip = "";
        int m_Port = 0;
        // The main server, kept while on a guest server.
        string m_MainIp = "";
        int m_MainPort = 0;
        string m_MainSession = "";

        long m_LastPingTime = 0;
        bool m_Inited = false;
        Queue<object> m_QueuedMsg = new Queue<object>();
        MessageDispatch m_Dispatch = new MessageDispatch();

        /// <summary>
        /// Registers the opcode table and the handlers, and hooks the connection callbacks.
        /// </summary>
        public void Init()
        {
            NetWorkHelper.Instance.m_ActOnConnect = OnConnect;
            NetWorkHelper.Instance.m_ActProcessData = OnReceive;
            NetWorkHelper.Instance.m_ActOnDisConnect = OnDisConnect;
            if (m_Inited)
                return;
            m_Inited = true;

            new ProtoNetSerialize().Init();
            RegisterByAttribute();
            RegisterHandlers();
        }

        public void ConnectServer(string ip, int port)
        {
            Init();
            m_Ip = ip;
            m_Port = port;
            IsLogin = false;
            IsSendLogin = false;
            CanProcessMsg = true;
            m_QueuedMsg.Clear();
            GfxLogicBrige.Instance.UseTcp = true;
            NettyWorkHelper.Instance.StartNetClient(ip, port);
        }

        public void SendMessage(object msg)
        {
            NetWorkHelper.Instance.SendMessage(msg);
        }

        public void SendMessage<T>(T msg)
        {
            NetWorkHelper.Instance.SendMessage(msg);
        }

        public void Tick()
        {
            if (NetWorkHelper.Instance.IsConnected)
            {
                try
                {
                    NettyWorkHelper.Instance.TickRecv();
                    TcpClient client = NettyWorkHelper.Instance.tcpClient;
                    // Readable with nothing to read: the server closed the connection.
                    if (client != null && client.Client.Poll(0, SelectMode.SelectRead) && client.Available == 0)
                        OnDisConnect("connection closed by server");
                }
                catch (Exception ex)
                {
                    OnDisConnect(ex.Message);
                }
            }

            // A handler may set CanProcessMsg false; the rest then waits for a later Tick.
            while (CanProcessMsg && m_QueuedMsg.Count > 0)
            {
                object msg = m_QueuedMsg.Dequeue();
                try
                {
                    m_Dispatch.Dispatch(msg);
                }
                catch (Exception ex)
                {
                    Debug.LogError("handler of " + msg.GetType().Name + " failed: " + ex);
                }
            }

            if (IsLogin && NetWorkHelper.Instance.IsConnected && ServerTimeHelper.CurLocalTime - m_LastPingTime >= PING_INTERVAL_MS)
            {
                m_LastPingTime = ServerTimeHelper.CurLocalTime;
                Msg_Ping ping = new Msg_Ping();
                ping.send_ping_time = m_LastPingTime;
                SendMessage(ping);
            }
        }

        public void OnPong(long pingTime, long pongTime)
        {
            ServerTimeHelper.UpdateTime(pingTime, pongTime);
        }

        public void ClearQueuedMsg()
        {
            m_QueuedMsg.Clear();
        }

        /// <summary>
        /// Drops the connection (closed by the client, so no offline dialog follows), the login and
        /// its session. Callers pass true when the client goes back to login; both forms do the same.
        /// </summary>
        public void Reset(bool bClient = false)
        {
            NetWorkHelper.Instance.ResetConnect();
            Session = "";
            IsLogin = false;
            IsSendLogin = false;
            CanProcessMsg = true;
            m_GuestType = 0;
            m_QueuedMsg.Clear();
            IsTrytoResetClient = false;
        }

        public void Shutdown()
        {
            Reset(true);
        }

        public void OnApplicationPause(bool paused)
        {
            // Back from a pause: a connection lost meanwhile is found by the next Tick.
            if (!paused)
                m_LastPingTime = 0;
        }

        /// <summary>
        /// The offline dialog's reconnect: the same server again, resuming the session when there is
        /// one, else back to the login screen.
        /// </summary>
        public void ClientReconnect()
        {
            if (string.IsNullOrEmpty(Session) || string.IsNullOrEmpty(m_Ip))
            {
                GameManager.Instance.BackToLogin();
                return;
            }
            ConnectWithSession(m_Ip, m_Port, Session);
        }

        /// <summary>
        /// Moves to a guest server for a cross-server activity, keeping the main server to come back
        /// to.
        /// </summary>
        public void SwitchToGuestServer(string ip, int port, string session)
        {
            if (m_GuestType == 0)
            {
                m_MainIp = m_Ip;
                m_MainPort = m_Port;
                m_MainSession = Session;
            }
            m_GuestType = 1;
            ConnectWithSession(ip, port, session);
        }

        public void ConnectBackServer()
        {
            m_GuestType = 0;
            Session = m_MainSession;
            ConnectWithSession(m_MainIp, m_MainPort, m_MainSession);
        }

        public bool IsLeaveMainServer()
        {
            return m_GuestType == 1;
        }

        void ConnectWithSession(string ip, int port, string session)
        {
            NetWorkHelper.Instance.ResetConnect();
            m_Ip = ip;
            m_Port = port;
            CanProcessMsg = true;
            m_QueuedMsg.Clear();
            NettyWorkHelper.Instance.StartNetClient(ip, port);
            if (!NetWorkHelper.Instance.IsConnected)
                return;
            CG_ReconnectWithSession msg = new CG_ReconnectWithSession();
            msg.Session = session;
            SendMessage(msg);
        }

        void OnConnect()
        {
            NetWorkHelper.Instance.IsConnected = true;
            errorMsg = "";
        }

        void OnReceive(object msg)
        {
            if (msg == null || ProtoNetSerializeHelper.CheckMsg(msg))
                return;
            m_QueuedMsg.Enqueue(msg);
        }

        void OnDisConnect(string reason)
        {
            bool bManual = NetWorkHelper.Instance.IsCloseManual || IsTrytoResetClient;
            NettyWorkHelper.Instance.CloseConnect();
            IsLogin = false;
            Debug.LogWarning("disconnected: " + reason);
            if (!bManual)
                NetWorkHelper.Instance.ShowConnectFail(reason);
        }

        /// <summary>
        /// Classes with a [Message] id that ProtoNetSerialize.Init leaves out are registered under
        /// it, unless the table already gives that id to another class.
        /// </summary>
        void RegisterByAttribute()
        {
            HashSet<int> used = new HashSet<int>(ProtoNetSerializeHelper.s_DicIDName.Values);
            foreach (Type t in typeof(NetworkSystem).Assembly.GetTypes())
            {
                MessageAttribute attr = (MessageAttribute)Attribute.GetCustomAttribute(t, typeof(MessageAttribute), false);
                if (attr == null || ProtoNetSerializeHelper.s_DicIDName.ContainsKey(t) || used.Contains(attr.Opcode))
                    continue;
                used.Add(attr.Opcode);
                NetWorkHelper.Instance.ProtoNetSerializeHelper.RegisterIDName(attr.Opcode, t);
            }
        }

        /// <summary>
        /// A handler is a class with a static Execute(object) (GC_QuitTeamHandler spells it Execuet). Its message is the registered type
        /// its Execute casts the argument to; an Execute that casts to none is matched by name
        /// (GC_Xxx_RetHandler for GC_Xxx_Ret, underscores and case aside).
        /// </summary>
        void RegisterHandlers()
        {
            Dictionary<string, Type> byName = new Dictionary<string, Type>();
            foreach (Type t in ProtoNetSerializeHelper.s_DicIDName.Keys)
                byName[t.Name.Replace("_", "").ToLowerInvariant()] = t;

            foreach (Type t in typeof(NetworkSystem).Assembly.GetTypes())
            {
                MethodInfo m = t.GetMethod("Execute", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(object) }, null)
                    ?? t.GetMethod("Execuet", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(object) }, null);
                if (m == null || m.ReturnType != typeof(void) || t.IsGenericTypeDefinition)
                    continue;
                Type msgType = FindCastType(m);
                if (msgType == null)
                {
                    string name = t.Name.Replace("_", "").ToLowerInvariant();
                    if (name.EndsWith("handler"))
                        byName.TryGetValue(name.Substring(0, name.Length - "handler".Length), out msgType);
                }
                if (msgType == null)
                    continue;
                m_Dispatch.RegisterHandler(msgType, (MessageDispatch.MsgHandler)Delegate.CreateDelegate(typeof(MessageDispatch.MsgHandler), m));
            }
        }

        static Dictionary<int, OpCode> s_OpCodes;

        /// <summary>
        /// Walks the method's IL for the first isinst/castclass to a registered message type.
        /// </summary>
        static Type FindCastType(MethodInfo m)
        {
            MethodBody body = m.GetMethodBody();
            if (body == null)
                return null;
            if (s_OpCodes == null)
            {
                s_OpCodes = new Dictionary<int, OpCode>();
                foreach (FieldInfo f in typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    OpCode op = (OpCode)f.GetValue(null);
                    s_OpCodes[(ushort)op.Value] = op;
                }
            }
            byte[] il = body.GetILAsByteArray();
            int i = 0;
            while (i < il.Length)
            {
                int code = il[i++];
                if (code == 0xFE)
                    code = 0xFE00 | il[i++];
                OpCode op;
                if (!s_OpCodes.TryGetValue(code, out op))
                    return null;
                if (op.Equals(OpCodes.Isinst) || op.Equals(OpCodes.Castclass))
                {
                    Type t = m.Module.ResolveType(BitConverter.ToInt32(il, i));
                    if (ProtoNetSerializeHelper.s_DicIDName.ContainsKey(t))
                        return t;
                }
                switch (op.OperandType)
                {
                    case OperandType.InlineNone: break;
                    case OperandType.ShortInlineBrTarget:
                    case OperandType.ShortInlineI:
                    case OperandType.ShortInlineVar: i += 1; break;
                    case OperandType.InlineVar: i += 2; break;
                    case OperandType.InlineI8:
                    case OperandType.InlineR: i += 8; break;
                    case OperandType.InlineSwitch: i += 4 + 4 * BitConverter.ToInt32(il, i); break;
                    default: i += 4; break;
                }
            }
            return null;
        }
    }
}
