/*
 * Contracts for server messages, which parse themselves from decoded data, and for hub messages
 * that carry an invocation id.
 */
namespace BestHTTP.SignalR.Messages
{
    public interface IServerMessage
    {
        void Parse(object data);
        MessageTypes Type { get; }
    }

    public interface IHubMessage
    {
        ulong InvocationId { get; }
    }
}
