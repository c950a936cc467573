namespace Common
{
    /// <summary>
    /// A reply that answers a numbered request (ResponseMessage in ProtoBufHelper.cs).
    /// </summary>
    public interface IResponse
    {
    }
}
