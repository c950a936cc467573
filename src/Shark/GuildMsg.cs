/*
 * Holds one protobuf-net message of sixteen tagged members: long ids, strings, int codes, a long
 * time value and a nested SMDGuildAlert. Every member follows one pattern: a public backing field,
 * a private HasVal flag that only the property setter raises, and a read-only Specified property
 * that reports the flag. ProtoMember sits on the properties, so protobuf-net reads and writes
 * through the setters, and a decoded message has flags raised for the members it received. Code
 * that assigns the underscore fields directly skips the flag and leaves Specified false.
 */
namespace Shark
{
    /// <summary>
    /// Passes 1872 to MessageAttribute; the other classes in these files each pass a different
    /// number, from 1867 to 1873.
    /// </summary>
    [global::MessageAttribute((ushort)1872)]
    [global::ProtoBuf.ProtoContract()]
    public class GuildMsg
    {
        
        /// <summary>
        /// Parameterless constructor that protobuf-net can use to create an instance before filling
        /// it while decoding; every HasVal flag starts false.
        /// </summary>
        public GuildMsg() { }
        
        /// <summary>
        /// Raised only by the GuildId setter and never lowered again, so once set the member counts
        /// as present even if later set back to 0.
        /// </summary>
        private bool GuildIdHasVal = false;
        public long _GuildId;
        /// <summary>
        /// Tag 1 is the wire number for GuildId; changing any tag number in this class makes
        /// already encoded data decode into the wrong members or be skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long GuildId
        {
            get { return _GuildId; }
            set
            {
                _GuildId = value;
                // Any assignment raises the flag, including 0, so a zero id set on purpose is told
                // apart from an id never set.
                GuildIdHasVal = true;
            }
        }
        public bool GuildIdSpecified {
          // Returns the flag alone; the GC.KeepAlive call reads GuildId but does not change the
          // result. protobuf-net checks a member's Specified property when deciding whether to
          // write that member.
          get {global::System.GC.KeepAlive( GuildId ); return GuildIdHasVal; }
        }
        
        private bool GuildNameHasVal = false;
        public string _GuildName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string GuildName
        {
            get { return _GuildName; }
            set
            {
                _GuildName = value;
                GuildNameHasVal = true;
            }
        }
        public bool GuildNameSpecified {
          // For string members the check also needs a non-null value: assigning null raises the
          // flag, but Specified still reports false, so a null name counts as absent.
          get {return ((object)GuildName!=null) && GuildNameHasVal; }
        }
        
        private bool GuildPositionHasVal = false;
        public int _GuildPosition;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int GuildPosition
        {
            get { return _GuildPosition; }
            set
            {
                _GuildPosition = value;
                GuildPositionHasVal = true;
            }
        }
        public bool GuildPositionSpecified {
          get {global::System.GC.KeepAlive( GuildPosition ); return GuildPositionHasVal; }
        }
        
        private bool GuildSceneInstIdHasVal = false;
        public int _GuildSceneInstId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int GuildSceneInstId
        {
            get { return _GuildSceneInstId; }
            set
            {
                _GuildSceneInstId = value;
                GuildSceneInstIdHasVal = true;
            }
        }
        public bool GuildSceneInstIdSpecified {
          get {global::System.GC.KeepAlive( GuildSceneInstId ); return GuildSceneInstIdHasVal; }
        }
        
        private bool ApplyedGuildIdHasVal = false;
        public long _ApplyedGuildId;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public long ApplyedGuildId
        {
            get { return _ApplyedGuildId; }
            set
            {
                _ApplyedGuildId = value;
                ApplyedGuildIdHasVal = true;
            }
        }
        public bool ApplyedGuildIdSpecified {
          get {global::System.GC.KeepAlive( ApplyedGuildId ); return ApplyedGuildIdHasVal; }
        }
        
        private bool GuildAlertHasVal = false;
        /// <summary>
        /// The nested SMDGuildAlert is held by reference, so changes made to the assigned object
        /// after assignment show up in this message.
        /// </summary>
        public SMDGuildAlert _GuildAlert;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public SMDGuildAlert GuildAlert
        {
            get { return _GuildAlert; }
            set
            {
                _GuildAlert = value;
                GuildAlertHasVal = true;
            }
        }
        public bool GuildAlertSpecified {
          // As with the strings, a null alert reports false even after the setter has run.
          get {return (GuildAlert!=null) && GuildAlertHasVal; }
        }
        
        private bool SenderGuidHasVal = false;
        public long _SenderGuid;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public long SenderGuid
        {
            get { return _SenderGuid; }
            set
            {
                _SenderGuid = value;
                SenderGuidHasVal = true;
            }
        }
        public bool SenderGuidSpecified {
          get {global::System.GC.KeepAlive( SenderGuid ); return SenderGuidHasVal; }
        }
        
        private bool SenderNameHasVal = false;
        public string _SenderName;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public string SenderName
        {
            get { return _SenderName; }
            set
            {
                _SenderName = value;
                SenderNameHasVal = true;
            }
        }
        public bool SenderNameSpecified {
          get {return ((object)SenderName!=null) && SenderNameHasVal; }
        }
        
        private bool ReceiverGuidHasVal = false;
        public long _ReceiverGuid;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public long ReceiverGuid
        {
            get { return _ReceiverGuid; }
            set
            {
                _ReceiverGuid = value;
                ReceiverGuidHasVal = true;
            }
        }
        public bool ReceiverGuidSpecified {
          get {global::System.GC.KeepAlive( ReceiverGuid ); return ReceiverGuidHasVal; }
        }
        
        private bool SendTimeHasVal = false;
        public long _SendTime;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public long SendTime
        {
            get { return _SendTime; }
            set
            {
                _SendTime = value;
                SendTimeHasVal = true;
            }
        }
        public bool SendTimeSpecified {
          get {global::System.GC.KeepAlive( SendTime ); return SendTimeHasVal; }
        }
        
        private bool EventTypeHasVal = false;
        public int _EventType;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public int EventType
        {
            get { return _EventType; }
            set
            {
                _EventType = value;
                EventTypeHasVal = true;
            }
        }
        public bool EventTypeSpecified {
          get {global::System.GC.KeepAlive( EventType ); return EventTypeHasVal; }
        }
        
        private bool DataTypeHasVal = false;
        public int _DataType;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true)]
        public int DataType
        {
            get { return _DataType; }
            set
            {
                _DataType = value;
                DataTypeHasVal = true;
            }
        }
        public bool DataTypeSpecified {
          get {global::System.GC.KeepAlive( DataType ); return DataTypeHasVal; }
        }
        
        private bool GuildLevelHasVal = false;
        public int _GuildLevel;
        /// <summary>
        /// From tag 13 on, members are marked IsRequired = false, unlike tags 1 to 12; for these
        /// the Specified flag is what separates an unset member from one set to its default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false)]
        public int GuildLevel
        {
            get { return _GuildLevel; }
            set
            {
                _GuildLevel = value;
                GuildLevelHasVal = true;
            }
        }
        public bool GuildLevelSpecified {
          get {global::System.GC.KeepAlive( GuildLevel ); return GuildLevelHasVal; }
        }
        
        private bool GuildFormationLevelHasVal = false;
        public int _GuildFormationLevel;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false)]
        public int GuildFormationLevel
        {
            get { return _GuildFormationLevel; }
            set
            {
                _GuildFormationLevel = value;
                GuildFormationLevelHasVal = true;
            }
        }
        public bool GuildFormationLevelSpecified {
          get {global::System.GC.KeepAlive( GuildFormationLevel ); return GuildFormationLevelHasVal; }
        }
        
        private bool GuildDescHasVal = false;
        public string _GuildDesc;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false)]
        public string GuildDesc
        {
            get { return _GuildDesc; }
            set
            {
                _GuildDesc = value;
                GuildDescHasVal = true;
            }
        }
        public bool GuildDescSpecified {
          // A null description counts as absent even after assignment.
          get {return ((object)GuildDesc!=null) && GuildDescHasVal; }
        }
        
        private bool GuildCapitalHasVal = false;
        public int _GuildCapital;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false)]
        public int GuildCapital
        {
            get { return _GuildCapital; }
            set
            {
                _GuildCapital = value;
                GuildCapitalHasVal = true;
            }
        }
        public bool GuildCapitalSpecified {
          // Tag 16 is the highest in use; numbers 1 to 16 are all taken.
          get {global::System.GC.KeepAlive( GuildCapital ); return GuildCapitalHasVal; }
        }
    }
}
