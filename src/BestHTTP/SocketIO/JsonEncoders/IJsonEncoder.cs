/*
 * Pluggable JSON codec that turns object lists into a string and back.
 */
using System.Collections.Generic;

namespace BestHTTP.SocketIO.JsonEncoders
{
    public interface IJsonEncoder
    {
        string Encode(List<object> obj);
        List<object> Decode(string json);
    }
}
