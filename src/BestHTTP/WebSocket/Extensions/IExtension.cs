using BestHTTP.WebSocket.Extensions;
using BestHTTP.WebSocket.Frames;

namespace BestHTTP.WebSocket.Extensions
{
    /// <summary>
    /// Flags returned by GetFrameHeader are OR-ed into the first header byte. For example, a final
    /// text frame 0x81 with RSV1 0x40 set becomes 0xC1, so two extensions must not claim the same
    /// bit.
    /// </summary>
    public interface IExtension
    {
        /// <summary>
        /// Called when the  Extension's data will be serialized into the hand shake packet.
        /// </summary>
        void AddNegotiation(HTTPRequest request);

        /// <summary>
        /// Server response will be passed into here. If the parsing succeeds, and the extension can be used,
        /// it should return true. If it returns false, the websocket upgrade will fail.
        /// </summary>
        bool ParseNegotiation(WebSocketResponse resp);

        /// <summary>
        /// With the help of this function extensions can add flags to the header byte. For example the
        /// Per-Message Compression extension uses the RSV1 flag, and will return inFlag | 0x40.
        /// </summary>
        byte GetFrameHeader(WebSocketFrame writer, byte inFlag);

        /// <summary>
        /// Offers the extension the manipulation of the masked payload data that will be sent to the server.
        /// </summary>
        byte[] Encode(WebSocketFrame writer);

        /// <summary>
        /// Offers the extension the manipulation of the payload data that is received from the server.
        /// it can change the type of the data, or even the websocket header.
        /// </summary>
        byte[] Decode(byte header, byte[] data);
    }
}
