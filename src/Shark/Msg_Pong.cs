/*
 * Defines message number 2 with two longs. send_ping_time uses the same name and tag 1 as in the
 * ping message, and send_pong_time uses tag 2.
 */
using ProtoBuf;
using ILRuntime.Runtime.Intepreter;

namespace Shark {
    [global::MessageAttribute((ushort)2)]
    [ProtoContract()]
    public class Msg_Pong {
        public bool send_ping_timeSpecified {get { return send_ping_timeHasVal; }}

        private bool send_ping_timeHasVal = false;

        public long _send_ping_time;
        /// <summary>
        /// This backing field is declared here, while its flag and Specified property follow the
        /// first property. Declaration order has no effect; only the tag numbers matter.
        /// </summary>
        public long _send_pong_time;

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

        public bool send_pong_timeSpecified {get { return send_pong_timeHasVal; }}

        private bool send_pong_timeHasVal = false;

        [ProtoMember(2, IsRequired = true)]
        public long send_pong_time {
            get {
                return _send_pong_time;
            }
            set {
                _send_pong_time = value;
                send_pong_timeHasVal = true;
            }
        }
    }
}
