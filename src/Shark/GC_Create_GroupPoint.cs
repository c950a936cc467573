/*
 * Carries nine scalar values and one list of ints for protobuf-net, under Message number 148.
 * Fields 1 to 7 are required ints and floats, field 8 is the owner list, and fields 9 and 10, a
 * long and an int, are optional. Each scalar setter stores into a public backing field and raises
 * a private flag. The matching Specified property returns that flag, so a reader can tell which of
 * the nine scalars were assigned.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark {
    [Message(148)]
    [ProtoContract]
    public class GC_Create_GroupPoint {
        /// <summary>
        /// These backing fields are public; writing them directly leaves the HasVal flags
        /// untouched, so the Specified properties still report false.
        /// </summary>
        public int _ObjId;
        public int _GroupPointId;
        public int _SceneGroupPointId;
        public float _PosX;
        public float _PosZ;
        public float _FaceDir;
        public int _ModelId;
        public long _LifeTime;
        public int _BattleCamp;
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

        [ProtoMember(2, IsRequired = true)]
        public int GroupPointId {
            get { return this._GroupPointId; }
            set {
                this._GroupPointId = value;
                this.GroupPointIdHasVal = true;
            }
        }

        public bool GroupPointIdSpecified {
            get { var i = GroupPointId; return this.GroupPointIdHasVal; }
        }

        /// <summary>
        /// Distinct from GroupPointId at field 2; both are required ints.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int SceneGroupPointId {
            get { return this._SceneGroupPointId; }
            set {
                this._SceneGroupPointId = value;
                this.SceneGroupPointIdHasVal = true;
            }
        }

        public bool SceneGroupPointIdSpecified {
            get { var i = SceneGroupPointId; return this.SceneGroupPointIdHasVal; }
        }

        /// <summary>
        /// Only X and Z values are carried; this contract has no Y field.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public float PosX {
            get { return this._PosX; }
            set {
                this._PosX = value;
                this.PosXHasVal = true;
            }
        }

        public bool PosXSpecified {
            get { var i = PosX; return this.PosXHasVal; }
        }

        [ProtoMember(5, IsRequired = true)]
        public float PosZ {
            get { return this._PosZ; }
            set {
                this._PosZ = value;
                this.PosZHasVal = true;
            }
        }

        public bool PosZSpecified {
            get { var i = PosZ; return this.PosZHasVal; }
        }

        /// <summary>
        /// The third float field; if it is unset, it reads 0f and FaceDirSpecified stays false.
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public float FaceDir {
            get { return this._FaceDir; }
            set {
                this._FaceDir = value;
                this.FaceDirHasVal = true;
            }
        }

        public bool FaceDirSpecified {
            get { var i = FaceDir; return this.FaceDirHasVal; }
        }

        [ProtoMember(7, IsRequired = true)]
        public int ModelId {
            get { return this._ModelId; }
            set {
                this._ModelId = value;
                this.ModelIdHasVal = true;
            }
        }

        public bool ModelIdSpecified {
            get { var i = ModelId; return this.ModelIdHasVal; }
        }

        /// <summary>
        /// A repeated field with no HasVal flag; an empty list is how absence shows up, and the
        /// list starts empty rather than null.
        /// </summary>
        [ProtoMember(8, TypeName = "Shark.int")]
        //原型List<int> OwnerList
        public List<int> OwnerList = new List<int>();
        /// <summary>
        /// A long, unlike the int fields. It is optional, so a sender may leave it out, and the
        /// reader then sees 0 with LifeTimeSpecified false.
        /// </summary>
        [ProtoMember(9, IsRequired = false)]
        public long LifeTime {
            get { return this._LifeTime; }
            set {
                this._LifeTime = value;
                this.LifeTimeHasVal = true;
            }
        }

        public bool LifeTimeSpecified {
            get { var i = LifeTime; return this.LifeTimeHasVal; }
        }

        /// <summary>
        /// The last field, also optional, with the same default-0 behaviour as LifeTime.
        /// </summary>
        [ProtoMember(10, IsRequired = false)]
        public int BattleCamp {
            get { return this._BattleCamp; }
            set {
                this._BattleCamp = value;
                this.BattleCampHasVal = true;
            }
        }

        public bool BattleCampSpecified {
            get { var i = BattleCamp; return this.BattleCampHasVal; }
        }

        /// <summary>
        /// All flags start false and only ever become true; no code here clears them.
        /// </summary>
        private bool ObjIdHasVal = false;
        private bool GroupPointIdHasVal = false;
        private bool SceneGroupPointIdHasVal = false;
        private bool PosXHasVal = false;
        private bool PosZHasVal = false;
        private bool FaceDirHasVal = false;
        private bool ModelIdHasVal = false;
        private bool LifeTimeHasVal = false;
        private bool BattleCampHasVal = false;
    }
}
