/*
 * Pairs a required 64-bit id in tag 1 with a required boolean in tag 2. Each is tracked by a
 * private flag that its property setter raises and its Specified getter reports.
 */
namespace Shark
{
    using ProtoBuf;

    //请求队长应答
    [global::MessageAttribute((int)414)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestBecomeLeader_Ret
    {
          
      public CG_RequestBecomeLeader_Ret() {}
        
      
        public long _UserGuid;
        /// <summary>
        /// A long id such as 300 encodes as a two-byte varint; any negative id takes the full ten
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserGuid", DataFormat = DataFormat.TwosComplement)]
        public long UserGuid
        {
            get { return _UserGuid; }
            set
            {
                _UserGuid = value;
                UserGuidHasVal = true;
            }
        }
        public bool UserGuidSpecified { get{ var val = UserGuid; return UserGuidHasVal;} }
        private bool UserGuidHasVal = false;
        
      
        public bool _Result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Result", DataFormat = DataFormat.Default)]
        public bool Result
        {
            get { return _Result; }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }
        /// <summary>
        /// Reads false whenever Result was never assigned through the property, even though _Result
        /// then holds false.
        /// </summary>
        public bool ResultSpecified { get{ var val = this.Result; return ResultHasVal;} }
        private bool ResultHasVal = false;
    }
}
