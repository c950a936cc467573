/*
 * Carries one optional bool, IsReLive, plus a flag raised by its setter.
 */
using ProtoBuf;

namespace Shark
{
    //场景切换通知可以复活
    [global::MessageAttribute(567)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ReLiveByChangeScene
    {
        public bool _IsReLive = default(bool);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public bool IsReLive
        {
            get { return _IsReLive; }
            set { _IsReLive = value; IsReLiveVal = true; }
        }
        public bool IsReLiveSpecified
        {
            // IsReLive false can mean it was sent as false or never set; only this property tells
            // the two apart.
            get { return IsReLive != null && IsReLiveVal; }
        }
        private bool IsReLiveVal = false;
    }
}
