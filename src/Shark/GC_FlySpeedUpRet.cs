/*
 * Holds three required fields for protobuf-net: an int ObjId, a bool IsSpeedUp and an int WingPow.
 * Each field has a private flag that its setter raises and a Specified property exposes.
 */
using ProtoBuf;

namespace Shark {
    [Message(160)]
    [ProtoContract]
    public class GC_FlySpeedUpRet {
        public int _ObjId;
        public bool _IsSpeedUp;
        public int _WingPow;
        [ProtoMember(1, IsRequired = true)]
        public int ObjId {
            get { return this._ObjId; }
            set {
                this._ObjId = value;
                this.ObjIdHasVal = true;
            }
        }

        public bool ObjIdSpecified {
            get { var i = ObjId; return this.ObjIdHasVal; }
        }

        /// <summary>
        /// For a bool, the Specified property is the only way to tell an explicit false from no
        /// value, since both read false.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public bool IsSpeedUp {
            get { return this._IsSpeedUp; }
            set {
                this._IsSpeedUp = value;
                this.IsSpeedUpHasVal = true;
            }
        }

        public bool IsSpeedUpSpecified {
            get { var i = IsSpeedUp; return this.IsSpeedUpHasVal; }
        }

        [ProtoMember(3, IsRequired = true)]
        public int WingPow {
            get { return this._WingPow; }
            set {
                this._WingPow = value;
                this.WingPowHasVal = true;
            }
        }

        public bool WingPowSpecified {
            get { var i = WingPow; return this.WingPowHasVal; }
        }

        /// <summary>
        /// Each flag is independent; setting ObjId alone leaves IsSpeedUpSpecified and
        /// WingPowSpecified false.
        /// </summary>
        private bool ObjIdHasVal = false;
        private bool IsSpeedUpHasVal = false;
        private bool WingPowHasVal = false;
    }
}
