/*
 * Defines message number 1 with a single long, send_ping_time at tag 1. It counts as specified as
 * soon as its setter has run, whatever the value.
 */
using ProtoBuf;
using ILRuntime.Runtime.Intepreter;

namespace Shark {
    [global::MessageAttribute((ushort)1)]
    [ProtoContract()]
    public class Msg_Ping {
        public bool send_ping_timeSpecified {get { return send_ping_timeHasVal; }}

        private bool send_ping_timeHasVal = false;

        public long _send_ping_time;

        [ProtoMember(1, IsRequired = true)]
        public long send_ping_time {
            get {
                return _send_ping_time;
            }
            set {
                _send_ping_time = value;
                send_ping_timeHasVal = true;
            }
        }
    }
}
