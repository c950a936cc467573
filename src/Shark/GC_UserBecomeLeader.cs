/*
 * Holds one required long, UserGuid, in tag 1 as a plain varint. Assigning the property raises the
 * flag that UserGuidSpecified returns, while direct writes to _UserGuid leave it false.
 */
namespace Shark
{
    using ProtoBuf;

    //队长授权
    [global::MessageAttribute((int)413)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_UserBecomeLeader
    {
          
      public GC_UserBecomeLeader() {}
        
      
        public long _UserGuid;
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
    }
}
