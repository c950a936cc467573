namespace ObteLix.GameManager
{
    /// <summary>
    /// One channel payment callback that the server has not acknowledged yet: the order, the
    /// pay channel and the channel's own parameters. BillingManager keeps these until the server
    /// answers and stores them across sessions.
    /// </summary>
    public class BillingUnit
    {
        public long OrderId;
        public int ChannelType;
        public string ChannelParams;

        public BillingUnit(long lOrderId, int nChannelType, string channelParams)
        {
            OrderId = lOrderId;
            ChannelType = nChannelType;
            ChannelParams = channelParams;
        }
    }
}
