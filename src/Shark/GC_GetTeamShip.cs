/*
 * Wraps one required nested SMDTeamShipUnit in tag 1. TeamShipDataSpecified is true only when the
 * property was assigned and the value is non-null, so assigning null leaves the field unspecified
 * despite the raised flag.
 */
namespace Shark
{
    using ProtoBuf;

    //通知客户端，同舟共济面板填充数据
    [global::MessageAttribute((int)426)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GetTeamShip
    {
          
      public GC_GetTeamShip() {}
        
      
        public SMDTeamShipUnit _TeamShipData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"TeamShipData", DataFormat = DataFormat.Default)]
        public SMDTeamShipUnit TeamShipData
        {
            get { return _TeamShipData; }
            set
            {
                _TeamShipData = value;
                TeamShipDataHasVal = true;
            }
        }
        public bool TeamShipDataSpecified { get{ var val = this.TeamShipData; return TeamShipData!=null && TeamShipDataHasVal;} }
        private bool TeamShipDataHasVal = false;
    }
}
