/*
 * Carries one required int, Open, with a flag raised whenever the property is assigned.
 */
using ProtoBuf;

namespace Shark
{
    //临时咒印查看记录
    [global::MessageAttribute(553)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_OpenTemporaryIncantationrecord
    {
        public int _Open = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Open
        {
            get { return _Open; }
            set { _Open = value; OpenVal = true; }
        }
        public bool OpenSpecified
        {
            // An int is never null, so this equals OpenVal alone.
            get { return Open != null && OpenVal; }
        }
        private bool OpenVal = false;
    }
}
