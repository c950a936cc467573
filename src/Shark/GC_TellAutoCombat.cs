/*
 * Carries one required bool, IsAuto, with a flag that records whether the setter ran.
 */
using ProtoBuf;

namespace Shark
{
    //通知是否自动战斗
    [global::MessageAttribute(555)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_TellAutoCombat
    {
        public bool _IsAuto = default(bool);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool IsAuto
        {
            get { return _IsAuto; }
            set { _IsAuto = value; IsAutoVal = true; }
        }
        public bool IsAutoSpecified
        {
            // Either IsAuto value raises the flag; this reports assignment, not the switch state.
            get { return IsAuto != null && IsAutoVal; }
        }
        private bool IsAutoVal = false;
    }
}
