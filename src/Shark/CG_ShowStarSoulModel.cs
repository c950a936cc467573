/*
 * Sends one int index as protobuf-net field 1, with a flag that notes whether the index was
 * assigned.
 */
using ProtoBuf;

namespace Shark {
    [Message(146)]
    [ProtoContract]
    public class CG_ShowStarSoulModel {
        public int _m_Index;
        [ProtoMember(1, IsRequired = true)]
        public int m_Index {
            get { return this._m_Index; }
            set {
                this._m_Index = value;
                this.m_IndexHasVal = true;
            }
        }

        /// <summary>
        /// False on a new instance, even though m_Index already reads 0.
        /// </summary>
        public bool m_IndexSpecified {
            get { var i = m_Index; return this.m_IndexHasVal; }
        }

        private bool m_IndexHasVal = false;
    }
}
