namespace BestHTTP.SocketIO.Events
{
    /// <summary>
    /// Delegate for callbacks for socket.io events.
    /// </summary>
    public delegate void SocketIOCallback(Socket socket, Packet packet, params object[] args);

    /// <summary>
    /// Delegate for ack callbacks for socket.io events.
    /// </summary>
    public delegate void SocketIOAckCallback(Socket socket, Packet packet, params object[] args);
}
