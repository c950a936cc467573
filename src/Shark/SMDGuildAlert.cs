/*
 * Holds a small protobuf-net message of three bools and a list of ints, nested inside GuildMsg as
 * its GuildAlert member. The bool members use the same flag-and-Specified pattern as GuildMsg, so
 * assigning false still marks a member as set.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1873)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDGuildAlert
    {
        
        public SMDGuildAlert() { }
        
        private bool MemberAlertHasVal = false;
        public bool _MemberAlert;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool MemberAlert
        {
            get { return _MemberAlert; }
            set
            {
                _MemberAlert = value;
                MemberAlertHasVal = true;
            }
        }
        public bool MemberAlertSpecified {
          get {global::System.GC.KeepAlive( MemberAlert ); return MemberAlertHasVal; }
        }
        
        private bool GroupAlertHasVal = false;
        public bool _GroupAlert;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool GroupAlert
        {
            get { return _GroupAlert; }
            set
            {
                _GroupAlert = value;
                GroupAlertHasVal = true;
            }
        }
        public bool GroupAlertSpecified {
          get {global::System.GC.KeepAlive( GroupAlert ); return GroupAlertHasVal; }
        }
        /// <summary>
        /// GroupList has no flag or Specified property; it starts as an empty list, and an empty
        /// repeated field writes nothing on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName="Shark.int")]
        public  global::System.Collections.Generic.List<int> GroupList = new global::System.Collections.Generic.List<int>();
        
        private bool WelfareAlertHasVal = false;
        public bool _WelfareAlert;
        /// <summary>
        /// Tag 4 is the only member here marked not required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public bool WelfareAlert
        {
            get { return _WelfareAlert; }
            set
            {
                _WelfareAlert = value;
                WelfareAlertHasVal = true;
            }
        }
        public bool WelfareAlertSpecified {
          get {global::System.GC.KeepAlive( WelfareAlert ); return WelfareAlertHasVal; }
        }
    }
}
