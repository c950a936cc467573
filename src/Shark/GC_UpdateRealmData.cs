/*
 * Carries four required ints for protobuf-net: bigLevel, smallLevel, exp and addExp as fields 1 to
 * 4. Each property stores into a public backing field and raises a private flag, and the matching
 * Specified property returns that flag.
 */
using ProtoBuf;

namespace Shark {
    [Message(157)]
    [ProtoContract]
    public class GC_UpdateRealmData {
        /// <summary>
        /// These backing fields are public; assigning them directly leaves the Specified properties
        /// false.
        /// </summary>
        public int _bigLevel;
        public int _smallLevel;
        public int _exp;
        public int _addExp;
        [ProtoMember(1, IsRequired = true)]
        public int bigLevel {
            get { return this._bigLevel; }
            set {
                this._bigLevel = value;
                this.bigLevelHasVal = true;
            }
        }

        public bool bigLevelSpecified {
            get { var i = bigLevel; return this.bigLevelHasVal; }
        }

        [ProtoMember(2, IsRequired = true)]
        public int smallLevel {
            get { return this._smallLevel; }
            set {
                this._smallLevel = value;
                this.smallLevelHasVal = true;
            }
        }

        public bool smallLevelSpecified {
            get { var i = smallLevel; return this.smallLevelHasVal; }
        }

        /// <summary>
        /// exp and addExp are sent as two separate values; the class does no arithmetic between
        /// them.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int exp {
            get { return this._exp; }
            set {
                this._exp = value;
                this.expHasVal = true;
            }
        }

        public bool expSpecified {
            get { var i = exp; return this.expHasVal; }
        }

        [ProtoMember(4, IsRequired = true)]
        public int addExp {
            get { return this._addExp; }
            set {
                this._addExp = value;
                this.addExpHasVal = true;
            }
        }

        public bool addExpSpecified {
            get { var i = addExp; return this.addExpHasVal; }
        }

        /// <summary>
        /// One flag per field, all false at construction and set only by the setters.
        /// </summary>
        private bool bigLevelHasVal = false;
        private bool smallLevelHasVal = false;
        private bool expHasVal = false;
        private bool addExpHasVal = false;
    }
}
