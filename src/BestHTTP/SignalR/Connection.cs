using System;
using System.Collections.Generic;

using BestHTTP.SignalR.Authentication;
using BestHTTP.SignalR.Hubs;
using BestHTTP.SignalR.JsonEncoders;
using BestHTTP.SignalR.Messages;
using BestHTTP.SignalR.Transports;

namespace BestHTTP.SignalR
{
    /// <summary>
    /// Members have no explicit values, so each takes its position from 0; inserting a member
    /// renumbers every member after it.
    /// </summary>
    public enum MessageTypes
    {
        KeepAlive,
        Data,
        Multiple,

        Result,
        Failure,

        MethodCall,
        Progress,
    }

    /// <summary>
    /// Stored as a byte, with the versions numbered 0, 1 and 2 in declaration order, so ordering
    /// comparisons follow the version list.
    /// </summary>
    public enum ProtocolVersions : byte
    {
        Protocol_2_0,
        Protocol_2_1,
        Protocol_2_2
    }

    /// <summary>
    /// Passed to OnPrepareRequestDelegate so a handler can tell which step of the connection a
    /// request belongs to.
    /// </summary>
    public enum RequestTypes
    {
        /// <summary>
        /// GET /negotiate
        /// </summary>
        Negotiate,

        /// <summary>
        /// No request is sent, it's a notification, that the Connection's state changed to "Connect".
        /// </summary>
        Connect,

        /// <summary>
        /// GET /start
        /// </summary>
        Start,

        /// <summary>
        /// GET /poll
        /// </summary>
        Poll,

        /// <summary>
        /// POST /send
        /// </summary>
        Send,

        /// <summary>
        /// GET /reconnect
        /// </summary>
        Reconnect,

        /// <summary>
        /// POST /abort
        /// </summary>
        Abort,

        /// <summary>
        /// GET /ping
        /// </summary>
        Ping
    }

    /// <summary>
    /// Client delegate to track connection's state changes.
    /// </summary>
    public delegate void OnStateChanged(Connection connection, ConnectionStates oldState, ConnectionStates newState);

    /// <summary>
    /// Client delegate to notify the client's implmentation, that a connection is made.
    /// </summary>
    public delegate void OnConnectedDelegate(Connection connection);

    /// <summary>
    /// Client delegate to notify the client's implmentation, that an error occured.
    /// </summary>
    public delegate void OnErrorDelegate(Connection connection, string error);

    /// <summary>
    /// Client delegate to notify the client's implmentation, that a connection is closed.
    /// </summary>
    public delegate void OnClosedDelegate(Connection connection);

    /// <summary>
    /// Client delegate to notify the client's implmentation about a non hub message that sent by the server.
    /// </summary>
    public delegate void OnNonHubMessageDelegate(Connection connection, object data);

    /// <summary>
    /// Client delegate to notify the client's implmentation to prepare a HTTPRequest before sending it.
    /// </summary>
    public delegate void OnPrepareRequestDelegate(Connection connection, HTTPRequest req, RequestTypes type);

    /// <summary>
    /// List of different supported transport methods.
    /// </summary>
    public enum TransportTypes
    {
        /// <summary>
        /// WebSocket transport method.
        /// </summary>
        WebSocket,

        /// <summary>
        /// Server-Sent Events. It's a uni-directional transport.
        /// </summary>
        ServerSentEvents,

        /// <summary>
        /// Long-polling transport method.
        /// </summary>
        LongPoll,
    }
}
