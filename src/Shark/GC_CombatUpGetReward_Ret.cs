/*
 * Holds an int result as required field 1 and an int type as optional field 2 for protobuf-net.
 * Each field has its own flag, which is raised by its setter.
 */
using ProtoBuf;

namespace Shark {
    [Message(155)]
    [ProtoContract]
    public class GC_CombatUpGetReward_Ret {
        public int _result;
        public int _type;
        [ProtoMember(1, IsRequired = true)]
        public int result {
            get { return this._result; }
            set {
                this._result = value;
                this.resultHasVal = true;
            }
        }

        public bool resultSpecified {
            get { var i = result; return this.resultHasVal; }
        }

        /// <summary>
        /// Optional: when this field is absent from the data, type stays 0 and typeSpecified stays
        /// false.
        /// </summary>
        [ProtoMember(2, IsRequired = false)]
        public int type {
            get { return this._type; }
            set {
                this._type = value;
                this.typeHasVal = true;
            }
        }

        public bool typeSpecified {
            get { var i = type; return this.typeHasVal; }
        }

        private bool resultHasVal = false;
        private bool typeHasVal = false;
    }
}
