/*
 * Transport lifecycle states and the two transport kinds, Polling and WebSocket, with implicit
 * values from 0.
 */
namespace BestHTTP.SocketIO.Transports
{
    public enum TransportStates
    {
        Connecting,
        Opening,
        Open,
        Closed,
        Paused
    }

    public enum TransportTypes
    {
        Polling,
        WebSocket
    }
}
