/*
 * Holds a single int result as required field 1 and marks through a private flag whether it was
 * assigned.
 */
using ProtoBuf;

namespace Shark {
    [Message(156)]
    [ProtoContract]
    public class GC_RealmPromote_Ret {
        public int _result;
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
        /// Raised only by the result setter.
        /// </summary>
        private bool resultHasVal = false;
    }
}
