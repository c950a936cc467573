/*
 * Records one treasure operation: an int record type, a list of item ids, a long operation time
 * and a list of SMDEquipItem entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [Message(1961)]
    [ProtoContract]
    public class SMDTreasureRecord 
    {
        private bool RecordTpyeHasVal = false;
        public int _RecordTpye = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int RecordTpye
        {
            get { return _RecordTpye; }
            set { _RecordTpye = value; RecordTpyeHasVal=true;}
        }
        /// <summary>
        /// An int is never null, so this is RecordTpyeHasVal. It is false on a fresh record and
        /// true after any assignment, including 0.
        /// </summary>
        public bool RecordTpyeSpecified
        {
            get { return RecordTpye != null && RecordTpyeHasVal; }
        }

        /// <summary>
        /// Starts empty and holds plain ints with no per-entry flag.
        /// </summary>
        [ProtoMember(2, TypeName = "Shark.int")]
        public List<int> ItemId = new List<int>();

        private bool OptTimeHasVal = false;
        public long _OptTime = default(long);
        [ProtoMember(3, IsRequired = true)]
        public long OptTime
        {
            get { return _OptTime; }
            set { _OptTime = value; OptTimeHasVal=true;}
        }
        public bool OptTimeSpecified
        {
            get { return OptTime != null && OptTimeHasVal; }
        }

        [ProtoMember(4, TypeName = "Shark.SMDEquipItem")]
        public List<Shark.SMDEquipItem> EquipItem = new List<Shark.SMDEquipItem>();



    }
}
