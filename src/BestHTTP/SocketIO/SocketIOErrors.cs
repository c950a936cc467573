/*
 * Error categories with implicit values, so UnknownTransport is 0 and Custom is 6.
 */
using BestHTTP.SocketIO.Events;

namespace BestHTTP.SocketIO
{
    public enum SocketIOErrors
    {
        UnknownTransport,
        UnknownSid,
        BadHandshakeMethod,
        BadRequest,
        Internal,
        User,

        Custom
    }
}
