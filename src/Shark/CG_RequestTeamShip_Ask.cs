/*
 * Carries a required boolean in tag 1 and an optional boolean in tag 2. Each has a public backing
 * field, a setter that raises a private flag, and a Specified getter that returns that flag.
 */
namespace Shark
{
    using ProtoBuf;

    //客户端通知服务器请求登船/请求离船 
    //新增加一个自动接收标志，如果是自动，那么当有人申请登船的时候，就自动发送登船请求应答
    [global::MessageAttribute((int)429)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestTeamShip_Ask
    {
          
      public CG_RequestTeamShip_Ask() {}
        
      
        public bool _IsBoard;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"IsBoard", DataFormat = DataFormat.Default)]
        public bool IsBoard
        {
            get { return _IsBoard; }
            set
            {
                _IsBoard = value;
                IsBoardHasVal = true;
            }
        }
        public bool IsBoardSpecified { get{ var val = IsBoard; return IsBoardHasVal;} }
        private bool IsBoardHasVal = false;
        
      
        public bool _IsAutoAccept;
        /// <summary>
        /// Optional: if IsAutoAccept is never assigned, IsAutoAcceptSpecified stays false and
        /// protobuf-net leaves tag 2 out, so the decoded value is the default false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"IsAutoAccept", DataFormat = DataFormat.Default)]
        public bool IsAutoAccept
        {
            get { return _IsAutoAccept; }
            set
            {
                _IsAutoAccept = value;
                IsAutoAcceptHasVal = true;
            }
        }
        public bool IsAutoAcceptSpecified { get{ var val = IsAutoAccept; return IsAutoAcceptHasVal;} }
        private bool IsAutoAcceptHasVal = false;
    }
}
