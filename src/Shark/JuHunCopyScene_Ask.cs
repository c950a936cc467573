/*
 * Declares three protobuf-net message contracts that hold data and do nothing else. Each wire
 * member follows one scheme. A public backing field holds the value. A private HasVal flag is
 * raised only by the property setter. A Specified property returns that flag, and protobuf-net
 * reads it to decide whether to write the member. The deserializer assigns through the setters, so
 * received members also read as specified. The classes share no state and need no call order; the
 * first two, numbered 855 and 856, pair by name.
 */
using ProtoBuf;

namespace Shark
{
    [Message(855)]
    [ProtoContract]
    public class CG_JuHunCopyScene_Ask
    {
        /// <summary>
        /// Reports whether AskType was ever assigned through its property. The value does not
        /// matter: assigning 0 gives true, while a fresh instance gives false even though AskType
        /// also reads 0.
        /// </summary>
        public bool AskTypeSpecified
        {
            get
            {
                var v = AskType;
                return AskTypeHasVal;
            }
        }

        /// <summary>
        /// Starts false and nothing here clears it, so once a value is assigned the member stays
        /// specified for the life of the object.
        /// </summary>
        private bool AskTypeHasVal = false;
        public bool TowerTypeSpecified
        {
            get
            {
                var v = TowerType;
                return TowerTypeHasVal;
            }
        }

        private bool TowerTypeHasVal = false;
        /// <summary>
        /// Public, but writing here skips the setter, so AskTypeSpecified stays false on a fresh
        /// object even though the value changed.
        /// </summary>
        public int _AskType;
        public int _TowerType;

        /// <summary>
        /// Tag 1 is this member's identity on the wire. Renaming the property is harmless, but
        /// changing the number stops peers that use tag 1 from reading it.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int AskType
        {
            get { return _AskType; }
            set
            {
                _AskType = value;
                AskTypeHasVal = true;
            }
        }

        /// <summary>
        /// Marked optional, unlike AskType. Test TowerTypeSpecified rather than comparing with 0,
        /// because an unsent value also reads 0.
        /// </summary>
        [ProtoMember(2, IsRequired = false)]
        public int TowerType
        {
            get { return _TowerType; }
            set
            {
                _TowerType = value;
                TowerTypeHasVal = true;
            }
        }

    }

    /// <summary>
    /// One required int at tag 1 and one optional bool at tag 2. A false IsSuccess is a sent value
    /// only when IsSuccessSpecified is true; otherwise it is just the bool default.
    /// </summary>
    [Message(856)]
    [ProtoContract]
    public class GC_JuHunCopyScene_Ret
    {
        public bool RetTypeSpecified
        {
            get
            {
                var v = RetType;
                return RetTypeHasVal;
            }
        }

        private bool RetTypeHasVal = false;
        public bool IsSuccessSpecified
        {
            get
            {
                var v = IsSuccess;
                return IsSuccessHasVal;
            }
        }

        private bool IsSuccessHasVal = false;
        public int _RetType;
        public bool _IsSuccess;

        [ProtoMember(1, IsRequired = true)]
        public int RetType
        {
            get { return _RetType; }
            set
            {
                _RetType = value;
                RetTypeHasVal = true;
            }
        }

        [ProtoMember(2, IsRequired = false)]
        public bool IsSuccess
        {
            get { return _IsSuccess; }
            set
            {
                _IsSuccess = value;
                IsSuccessHasVal = true;
            }
        }

    }

    /// <summary>
    /// All six members are marked required on tags 1 through 6, so whoever builds this message is
    /// expected to assign every property. Exp is the only long; the rest are int or bool.
    /// </summary>
    [Message(857)]
    [ProtoContract]
    public class GC_SyncJuHunCopySceneDate_Ask
    {
        public bool CurStageSpecified
        {
            get
            {
                var v = CurStage;
                return CurStageHasVal;
            }
        }

        private bool CurStageHasVal = false;
        public bool IsBattleSpecified
        {
            get
            {
                var v = IsBattle;
                return IsBattleHasVal;
            }
        }

        private bool IsBattleHasVal = false;
        public bool MonNumSpecified
        {
            get
            {
                var v = MonNum;
                return MonNumHasVal;
            }
        }

        private bool MonNumHasVal = false;
        public bool ExpSpecified
        {
            get
            {
                var v = Exp;
                return ExpHasVal;
            }
        }

        private bool ExpHasVal = false;
        public bool LastBossStageSpecified
        {
            get
            {
                var v = LastBossStage;
                return LastBossStageHasVal;
            }
        }

        private bool LastBossStageHasVal = false;
        public bool IsAutoBossSpecified
        {
            get
            {
                var v = IsAutoBoss;
                return IsAutoBossHasVal;
            }
        }

        private bool IsAutoBossHasVal = false;
        public int _CurStage;
        public bool _IsBattle;
        public int _MonNum;
        public long _Exp;
        public int _LastBossStage;
        public bool _IsAutoBoss;

        [ProtoMember(1, IsRequired = true)]
        public int CurStage
        {
            get { return _CurStage; }
            set
            {
                _CurStage = value;
                CurStageHasVal = true;
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public bool IsBattle
        {
            get { return _IsBattle; }
            set
            {
                _IsBattle = value;
                IsBattleHasVal = true;
            }
        }

        [ProtoMember(3, IsRequired = true)]
        public int MonNum
        {
            get { return _MonNum; }
            set
            {
                _MonNum = value;
                MonNumHasVal = true;
            }
        }

        [ProtoMember(4, IsRequired = true)]
        public long Exp
        {
            get { return _Exp; }
            set
            {
                _Exp = value;
                ExpHasVal = true;
            }
        }

        [ProtoMember(5, IsRequired = true)]
        public int LastBossStage
        {
            get { return _LastBossStage; }
            set
            {
                _LastBossStage = value;
                LastBossStageHasVal = true;
            }
        }

        [ProtoMember(6, IsRequired = true)]
        public bool IsAutoBoss
        {
            get { return _IsAutoBoss; }
            set
            {
                _IsAutoBoss = value;
                IsAutoBossHasVal = true;
            }
        }

    }
}
