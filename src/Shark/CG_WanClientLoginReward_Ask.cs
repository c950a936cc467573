/*
 * Request message with message number 1824 carrying one required integer, Id; IdSpecified turns
 * true once the Id setter runs, whatever value it receives.
 */
namespace Shark
{
    using global::ProtoBuf;
    

    [global::MessageAttribute((ushort)(1824))]
    [global::ProtoBuf.ProtoContract()]
    public class CG_WanClientLoginReward_Ask
    {
        public CG_WanClientLoginReward_Ask() {}
        
        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified
        {
            get { return IdHasVal;  }
        }

        /// <summary>
        /// Only the Id setter changes this flag, and nothing in the class sets it back to false.
        /// </summary>
        private bool IdHasVal = false ;
    }
    
}
