/*
 * Defines message number 4 with two ints, MonObjId (tag 1, required) and EffId (tag 2, optional).
 * Each is marked specified once its setter runs, including when the value is 0.
 */
using ProtoBuf;
using ILRuntime.Runtime.Intepreter;

namespace Shark {
    [global::MessageAttribute((ushort)4)]
    [ProtoContract()]
    public class GC_PlayDropEff {
        public bool MonObjIdSpecified {get { return MonObjIdHasVal; }}

        private bool MonObjIdHasVal = false;

        public int _MonObjId;
        public bool EffIdSpecified {get { return EffIdHasVal; }}

        private bool EffIdHasVal = false;

        public int _EffId;

        [ProtoMember(1, IsRequired = true)]
        public int MonObjId {
            get {
                return _MonObjId;
            }
            set {
                _MonObjId = value;
                MonObjIdHasVal = true;
            }
        }
        /// <summary>
        /// If EffId is never assigned, EffIdSpecified stays false even though EffId reads 0.
        /// </summary>
        [ProtoMember(2, IsRequired = false)]
        public int EffId {
            get {
                return _EffId;
            }
            set {
                _EffId = value;
                EffIdHasVal = true;
            }
        }
    }
}
