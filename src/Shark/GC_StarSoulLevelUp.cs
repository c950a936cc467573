/*
 * Holds two required ints for protobuf-net, Id as field 1 and Level as field 2. Each has a private
 * flag that its setter sets.
 */
using ProtoBuf;

namespace Shark {
    [Message(144)]
    [ProtoContract]
    public class GC_StarSoulLevelUp {
        public int _Id;
        public int _Level;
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
        /// Independent of Id: setting Level alone leaves IdSpecified false.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int Level {
            get { return this._Level; }
            set {
                this._Level = value;
                this.LevelHasVal = true;
            }
        }

        public bool LevelSpecified {
            get { var i = Level; return this.LevelHasVal; }
        }

        /// <summary>
        /// Both start false; an Id or Level of 0 that was assigned still reads true.
        /// </summary>
        private bool IdHasVal = false;
        private bool LevelHasVal = false;
    }
}
