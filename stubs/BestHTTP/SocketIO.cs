// Stand-in for BestHTTP's Socket.IO client (not the real library): the socket and packet types the
// callbacks in src/BestHTTP/SocketIO name.
using System.Collections.Generic;
using BestHTTP.SocketIO.Events;

namespace BestHTTP.SocketIO
{
    public enum SocketIOEventTypes
    {
        Unknown = -1,
        Connect = 0,
        Disconnect = 1,
        Event = 2,
        Ack = 3,
        Error = 4,
        BinaryEvent = 5,
        BinaryAck = 6
    }

    public class Packet
    {
        public Packet(SocketIOEventTypes type, string nsp, int id, string payload)
        {
            SocketIOEvent = type;
            Namespace = nsp;
            Id = id;
            Payload = payload;
        }

        public SocketIOEventTypes SocketIOEvent { get; private set; }
        public string Namespace { get; private set; }
        public int Id { get; private set; }
        public string Payload { get; private set; }
    }

    /// <summary>A namespace of a Socket.IO connection, with its event callbacks.</summary>
    public class Socket
    {
        Dictionary<string, List<SocketIOCallback>> callbacks = new Dictionary<string, List<SocketIOCallback>>();

        public Socket(string nsp)
        {
            Namespace = nsp;
        }

        public string Namespace { get; private set; }
        public bool IsOpen { get; set; }

        public void On(string eventName, SocketIOCallback callback)
        {
            List<SocketIOCallback> list;
            if (!callbacks.TryGetValue(eventName, out list))
                callbacks[eventName] = list = new List<SocketIOCallback>();
            list.Add(callback);
        }

        public void Off(string eventName)
        {
            callbacks.Remove(eventName);
        }

        /// <summary>Calls the callbacks set for eventName with the packet and its arguments.</summary>
        public void Dispatch(string eventName, Packet packet, params object[] args)
        {
            List<SocketIOCallback> list;
            if (!callbacks.TryGetValue(eventName, out list))
                return;
            foreach (SocketIOCallback cb in list.ToArray())
                cb(this, packet, args);
        }
    }
}
