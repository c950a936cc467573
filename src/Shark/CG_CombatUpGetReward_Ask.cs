/*
 * Holds two int values for protobuf-net, CurSectionID as field 1 and type as field 2, and records
 * through private flags whether each was ever assigned through its property.
 */
using ProtoBuf;

namespace Shark {
    [Message(154)]
    [ProtoContract]
    public class CG_CombatUpGetReward_Ask {
        public int _CurSectionID;
        public int _type;
        [ProtoMember(1, IsRequired = true)]
        public int CurSectionID {
            get { return this._CurSectionID; }
            set {
                this._CurSectionID = value;
                this.CurSectionIDHasVal = true;
            }
        }

        public bool CurSectionIDSpecified {
            get { var i = CurSectionID; return this.CurSectionIDHasVal; }
        }

        /// <summary>
        /// Marked optional; if it is never set, type reads 0 and typeSpecified stays false.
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

        private bool CurSectionIDHasVal = false;
        private bool typeHasVal = false;
    }
}
