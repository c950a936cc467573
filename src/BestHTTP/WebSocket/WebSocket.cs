/*
 * Declares the callback signatures a WebSocket raises: open, text message, binary data, close with
 * a code and message, errors, and incomplete frames.
 */
using System;

using BestHTTP.WebSocket.Extensions;
using BestHTTP.WebSocket.Frames;

namespace BestHTTP.WebSocket
{
#region WebsocketEvent

    /// <summary>
    /// Event implementation for web socket.
    /// </summary>
    public delegate void OnWebSocketOpenDelegate(WebSocket webSocket);

    public delegate void OnWebSocketMessageDelegate(WebSocket webSocket, string message);
    
    public delegate void OnWebSocketBinaryDelegate(WebSocket webSocket, byte[] data);

    /// <summary>
    /// The close code is a UInt16, which matches the two-byte status code of the WebSocket close
    /// frame.
    /// </summary>
    public delegate void OnWebSocketClosedDelegate(WebSocket webSocket, UInt16 code, string message);

    /// <summary>
    /// There are two error shapes: this one carries an exception, and the next one only a reason
    /// string.
    /// </summary>
    public delegate void OnWebSocketErrorDelegate(WebSocket webSocket, Exception ex);
    public delegate void OnWebSocketErrorDescriptionDelegate(WebSocket webSocket, string reason);

    /// <summary>
    /// Receives a WebSocketFrameReader rather than a finished payload.
    /// </summary>
    public delegate void OnWebSocketIncompleteFrameDelegate(WebSocket webSocket, WebSocketFrameReader frame);

#endregion
}
