/*
 * Carries one required boolean in a protobuf-net contract. Assigning Result through the property
 * also raises a private flag, and ResultSpecified reports that flag, so a fresh instance reads as
 * unset until the setter runs.
 */
namespace Shark
{
    using ProtoBuf;

    //客户端向服务器发送允许还是不允许请求
    [global::MessageAttribute((int)431)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_BoardTeamShip_Ask
    {
          
      public CG_BoardTeamShip_Ask() {}
        
      
        public bool _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = DataFormat.Default)]
        public bool Result
        {
            get { return _Result; }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }
        public bool ResultSpecified { get{ var val = this.Result; return ResultHasVal;} }
        private bool ResultHasVal = false;
    }
}
