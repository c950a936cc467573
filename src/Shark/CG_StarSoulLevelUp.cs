/*
 * Carries one int Id as protobuf-net field 1, with a flag that the Id setter raises.
 */
using ProtoBuf;

namespace Shark {
    [Message(143)]
    [ProtoContract]
    public class CG_StarSoulLevelUp {
        public int _Id;
        [ProtoMember(1, IsRequired = true)]
        public int Id {
            get { return this._Id; }
            set {
                this._Id = value;
                this.IdHasVal = true;
            }
        }

        public bool IdSpecified {
            get { var i = Id; return this.IdHasVal; }
        }

        /// <summary>
        /// Lets IdSpecified tell an assigned Id of 0 apart from an unset one.
        /// </summary>
        private bool IdHasVal = false;
    }
}
