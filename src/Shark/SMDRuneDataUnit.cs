/*
 * Describes one rune: a long guid, an int id, an int level and an optional int Jie. All four are
 * value types, so each Specified property reduces to its HasVal flag.
 */
using System;
using ProtoBuf;

namespace Shark
{
    [Message(1964)]
    [ProtoContract]
    public class SMDRuneDataUnit 
    {
        private bool GuidHasVal = false;
        /// <summary>
        /// Writing _Guid directly leaves GuidHasVal false, so GuidSpecified still reports false.
        /// </summary>
        public long _Guid = default(long);
        [ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal=true;}
        }
        public bool GuidSpecified
        {
            get { return Guid != null && GuidHasVal; }
        }

        private bool IdHasVal = false;
        public int _Id = default(int);
        [ProtoMember(2, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal=true;}
        }
        public bool IdSpecified
        {
            get { return Id != null && IdHasVal; }
        }

        private bool LevelHasVal = false;
        public int _Level = default(int);
        [ProtoMember(3, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal=true;}
        }
        public bool LevelSpecified
        {
            get { return Level != null && LevelHasVal; }
        }

        private bool JieHasVal = false;
        public int _Jie = default(int);
        /// <summary>
        /// Optional, unlike the three required members above, but its Specified logic is the same:
        /// a fresh unit reports false, and Jie = 0 makes it true.
        /// </summary>
        [ProtoMember(4, IsRequired = false)]
        public int Jie
        {
            get { return _Jie; }
            set { _Jie = value; JieHasVal=true;}
        }
        public bool JieSpecified
        {
            get { return Jie != null && JieHasVal; }
        }


    }
}
