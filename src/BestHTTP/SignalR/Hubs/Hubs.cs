/*
 * Declares the hub callback signatures and the IHub contract that a Connection uses to send client
 * messages to a hub and to hand server messages back to it.
 */
using BestHTTP.SignalR.Messages;

namespace BestHTTP.SignalR.Hubs
{
    /// <summary>
    /// The original client message and its progress message are passed together, so each progress
    /// update comes paired with the call it belongs to.
    /// </summary>
    public delegate void OnMethodProgressDelegate(Hub hub, ClientMessage originialMessage, ProgressMessage progress);
    public delegate void OnMethodCallCallbackDelegate(Hub hub, MethodCallMessage methodCall);
    public delegate void OnMethodResultDelegate(Hub hub, ClientMessage originalMessage, ResultMessage result);
    public delegate void OnMethodFailedDelegate(Hub hub, ClientMessage originalMessage, FailureMessage error);
    public delegate void OnMethodCallDelegate(Hub hub, string method, params object[] args);

    public interface IHub
    {
        Connection Connection { get; set; }
        bool Call(ClientMessage msg);
        /// <summary>
        /// Takes a ulong id, the same type as IHubMessage.InvocationId.
        /// </summary>
        bool HasSentMessageId(ulong id);
        void Close();
        void OnMethod(MethodCallMessage msg);
        void OnMessage(IServerMessage msg);
    }
}
