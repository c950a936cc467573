/*
 * Request message with message number 1823 that carries one required integer, flagId, for protobuf
 * serialization.
 */
namespace Shark
{
    using global::ProtoBuf;
    

    [global::MessageAttribute((ushort)(1823))]
    [global::ProtoBuf.ProtoContract()]
    public class CG_FetchQQGameMailReward_Ask
    {
        public CG_FetchQQGameMailReward_Ask() {}
        
        /// <summary>
        /// Assigning this field directly skips the setter, so flagIdSpecified stays false; setting
        /// flagId = 0 through the property still makes it true.
        /// </summary>
        public int _flagId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int flagId
        {
            get { return _flagId; }
            set {
                _flagId = value;
                flagIdHasVal = true;
            }
        }
        public bool flagIdSpecified
        {
            get { return flagIdHasVal;  }
        }

        private bool flagIdHasVal = false ;
    }
    
}
