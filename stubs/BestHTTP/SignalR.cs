// Stand-in for BestHTTP's SignalR client (not the real library): the connection, hub, message and
// transport types that the delegates and interfaces in src/BestHTTP/SignalR name.
using System;
using System.Collections.Generic;
using BestHTTP.SignalR.Hubs;
using BestHTTP.SignalR.Messages;
using BestHTTP.SignalR.Transports;

namespace BestHTTP.SignalR
{
    public enum ConnectionStates
    {
        Initial,
        Authenticating,
        Negotiating,
        Connecting,
        Connected,
        Reconnecting,
        Closed
    }

    public class Connection
    {
        public Connection(Uri uri, params Hub[] hubs)
        {
            Uri = uri;
            Hubs = hubs ?? new Hub[0];
            foreach (Hub hub in Hubs)
                hub.Connection = this;
            State = ConnectionStates.Initial;
        }

        public Uri Uri { get; private set; }
        public Hub[] Hubs { get; private set; }

        ConnectionStates state;
        public ConnectionStates State
        {
            get { return state; }
            set
            {
                ConnectionStates old = state;
                state = value;
                if (old != value && OnStateChanged != null)
                    OnStateChanged(this, old, value);
            }
        }

        public event OnConnectedDelegate OnConnected;
        public event OnClosedDelegate OnClosed;
        public event OnErrorDelegate OnError;
        public event OnStateChanged OnStateChanged;

        public Hub this[string hubName]
        {
            get
            {
                foreach (Hub hub in Hubs)
                    if (string.Equals(hub.Name, hubName, StringComparison.OrdinalIgnoreCase))
                        return hub;
                return null;
            }
        }
    }
}

namespace BestHTTP.SignalR.Authentication
{
    public interface IAuthenticationProvider
    {
    }
}

namespace BestHTTP.SignalR.Hubs
{
    public class Hub
    {
        public Hub(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public Connection Connection { get; set; }
        public event OnMethodCallDelegate OnMethodCall;

        Dictionary<string, OnMethodCallCallbackDelegate> methods = new Dictionary<string, OnMethodCallCallbackDelegate>();

        public void On(string method, OnMethodCallCallbackDelegate callback)
        {
            methods[method] = callback;
        }

        /// <summary>Hands a call from the server to the callback set with On and to OnMethodCall.</summary>
        public void OnMethod(MethodCallMessage msg)
        {
            OnMethodCallCallbackDelegate callback;
            if (methods.TryGetValue(msg.Method, out callback))
                callback(this, msg);
            if (OnMethodCall != null)
                OnMethodCall(this, msg.Method, msg.Arguments);
        }
    }
}

namespace BestHTTP.SignalR.Messages
{
    /// <summary>A call of a hub method, sent to the server.</summary>
    public struct ClientMessage
    {
        public readonly Hub Hub;
        public readonly string Method;
        public readonly object[] Args;
        public readonly ulong CallIdx;
        public readonly OnMethodResultDelegate ResultCallback;
        public readonly OnMethodFailedDelegate ResultErrorCallback;
        public readonly OnMethodProgressDelegate ProgressCallback;

        public ClientMessage(Hub hub, string method, object[] args, ulong callIdx, OnMethodResultDelegate resultCallback, OnMethodFailedDelegate resultErrorCallback, OnMethodProgressDelegate progressCallback)
        {
            Hub = hub;
            Method = method;
            Args = args;
            CallIdx = callIdx;
            ResultCallback = resultCallback;
            ResultErrorCallback = resultErrorCallback;
            ProgressCallback = progressCallback;
        }
    }

    static class MessageFields
    {
        public static object Get(object data, string key)
        {
            var dict = data as IDictionary<string, object>;
            object v;
            return dict != null && dict.TryGetValue(key, out v) ? v : null;
        }

        public static ulong Id(object data)
        {
            object v = Get(data, "I");
            return v == null ? 0 : Convert.ToUInt64(v);
        }
    }

    /// <summary>The server calls a client-side hub method: hub "H", method "M", arguments "A".</summary>
    public class MethodCallMessage : IServerMessage
    {
        public MessageTypes Type { get { return MessageTypes.MethodCall; } }
        public string Hub { get; private set; }
        public string Method { get; private set; }
        public object[] Arguments { get; private set; }

        /// <summary>
        /// This stub reads only H, M and A. BestHTTP also reads the hub state sent under S.
        /// </summary>
        public void Parse(object data)
        {
            Hub = (string)MessageFields.Get(data, "H");
            Method = (string)MessageFields.Get(data, "M");
            var args = MessageFields.Get(data, "A") as IList<object>;
            Arguments = args == null ? new object[0] : new List<object>(args).ToArray();
        }
    }

    /// <summary>The result "R" of the call with id "I".</summary>
    public class ResultMessage : IServerMessage, IHubMessage
    {
        public MessageTypes Type { get { return MessageTypes.Result; } }
        public ulong InvocationId { get; private set; }
        public object ReturnValue { get; private set; }

        public void Parse(object data)
        {
            InvocationId = MessageFields.Id(data);
            ReturnValue = MessageFields.Get(data, "R");
        }
    }

    /// <summary>The error "E" of the call with id "I".</summary>
    public class FailureMessage : IServerMessage, IHubMessage
    {
        public MessageTypes Type { get { return MessageTypes.Failure; } }
        public ulong InvocationId { get; private set; }
        public string ErrorMessage { get; private set; }

        public void Parse(object data)
        {
            InvocationId = MessageFields.Id(data);
            ErrorMessage = MessageFields.Get(data, "E") as string;
        }
    }

    /// <summary>Progress "P" ({"I": id, "D": data}) of a running call.</summary>
    public class ProgressMessage : IServerMessage, IHubMessage
    {
        public MessageTypes Type { get { return MessageTypes.Progress; } }
        public ulong InvocationId { get; private set; }
        public object Progress { get; private set; }

        public void Parse(object data)
        {
            object p = MessageFields.Get(data, "P");
            InvocationId = MessageFields.Id(p);
            Progress = MessageFields.Get(p, "D");
        }
    }
}

namespace BestHTTP.SignalR.Transports
{
    public enum TransportStates
    {
        Initial,
        Connecting,
        Reconnecting,
        Starting,
        Started,
        Closing,
        Closed
    }

    public abstract class TransportBase
    {
        protected TransportBase(string name, Connection connection)
        {
            Name = name;
            Connection = connection;
        }

        public string Name { get; private set; }
        public Connection Connection { get; private set; }
        public event OnTransportStateChangedDelegate OnStateChanged;

        TransportStates state;
        public TransportStates State
        {
            get { return state; }
            protected set
            {
                TransportStates old = state;
                state = value;
                if (old != value && OnStateChanged != null)
                    OnStateChanged(this, old, value);
            }
        }
    }
}
