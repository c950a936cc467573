/*
 * Declares seven protobuf-net messages, numbered 858 to 864. Two have no members and the rest
 * carry only int or bool members. Each member keeps a public backing field, a private flag set
 * only by its property setter, and a Specified property that protobuf-net reads to decide whether
 * to write it. Every member in this file is marked required. The classes share no state, and any
 * pairing between them is by name only.
 */
using ProtoBuf;

namespace Shark
{
    /// <summary>
    /// Both members are required, so a sender sets Id and LastTianFuAddPointPos.
    /// GC_LevelUpTianFu_Ret also uses tag 1 for an int Id.
    /// </summary>
    [Message(858)]
    [ProtoContract]
    public class CG_LevelUpTianFu_Ask
    {
        public bool IdSpecified
        {
            get
            {
                var v = Id;
                return IdHasVal;
            }
        }

        private bool IdHasVal = false;
        public bool LastTianFuAddPointPosSpecified
        {
            get
            {
                var v = LastTianFuAddPointPos;
                return LastTianFuAddPointPosHasVal;
            }
        }

        private bool LastTianFuAddPointPosHasVal = false;
        public int _Id;
        public int _LastTianFuAddPointPos;

        [ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public int LastTianFuAddPointPos
        {
            get { return _LastTianFuAddPointPos; }
            set
            {
                _LastTianFuAddPointPos = value;
                LastTianFuAddPointPosHasVal = true;
            }
        }

    }

    /// <summary>
    /// Id, Level and Point occupy tags 1 to 3. Point here sits at tag 3, while GC_AddTianFuPoint
    /// carries its own Point at tag 1.
    /// </summary>
    [Message(859)]
    [ProtoContract]
    public class GC_LevelUpTianFu_Ret
    {
        public bool IdSpecified
        {
            get
            {
                var v = Id;
                return IdHasVal;
            }
        }

        private bool IdHasVal = false;
        public bool LevelSpecified
        {
            get
            {
                var v = Level;
                return LevelHasVal;
            }
        }

        private bool LevelHasVal = false;
        public bool PointSpecified
        {
            get
            {
                var v = Point;
                return PointHasVal;
            }
        }

        private bool PointHasVal = false;
        public int _Id;
        public int _Level;
        public int _Point;

        [ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set
            {
                _Level = value;
                LevelHasVal = true;
            }
        }

        [ProtoMember(3, IsRequired = true)]
        public int Point
        {
            get { return _Point; }
            set
            {
                _Point = value;
                PointHasVal = true;
            }
        }

    }

    /// <summary>
    /// With no members, this serializes to nothing. The name-matched GC_JugleQuestionAct carries a
    /// single bool at tag 1.
    /// </summary>
    [Message(860)]
    [ProtoContract]
    public class CG_JugleQuestionAct
    {
    }

    [Message(861)]
    [ProtoContract]
    public class GC_JugleQuestionAct
    {
        /// <summary>
        /// For a bool, a received false and an unset field read the same, so this flag is what
        /// tells them apart.
        /// </summary>
        public bool bIsCanOpenSpecified
        {
            get
            {
                var v = bIsCanOpen;
                return bIsCanOpenHasVal;
            }
        }

        private bool bIsCanOpenHasVal = false;
        public bool _bIsCanOpen;

        [ProtoMember(1, IsRequired = true)]
        public bool bIsCanOpen
        {
            get { return _bIsCanOpen; }
            set
            {
                _bIsCanOpen = value;
                bIsCanOpenHasVal = true;
            }
        }

    }

    /// <summary>
    /// Empty like CG_JugleQuestionAct. The name-matched GC_ResetTianFu_Ret carries a single
    /// UnusePoint int.
    /// </summary>
    [Message(862)]
    [ProtoContract]
    public class CG_ResetTianFu_Ask
    {
    }

    [Message(863)]
    [ProtoContract]
    public class GC_ResetTianFu_Ret
    {
        public bool UnusePointSpecified
        {
            get
            {
                var v = UnusePoint;
                return UnusePointHasVal;
            }
        }

        private bool UnusePointHasVal = false;
        public int _UnusePoint;

        [ProtoMember(1, IsRequired = true)]
        public int UnusePoint
        {
            get { return _UnusePoint; }
            set
            {
                _UnusePoint = value;
                UnusePointHasVal = true;
            }
        }

    }

    [Message(864)]
    [ProtoContract]
    public class GC_AddTianFuPoint
    {
        public bool PointSpecified
        {
            get
            {
                var v = Point;
                return PointHasVal;
            }
        }

        private bool PointHasVal = false;
        public int _Point;

        /// <summary>
        /// A plain int with no sign check, so a negative value is stored and flagged like any
        /// other.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int Point
        {
            get { return _Point; }
            set
            {
                _Point = value;
                PointHasVal = true;
            }
        }

    }
}
