/*
 * Holds one protobuf-net message of six members: an int event code, two name strings, a long time,
 * a reason string and a content string. Tags 1 to 5 are marked required and Content at tag 6 is
 * marked optional. Each member keeps a private flag set only by its setter, and the string members
 * report Specified only when the flag is up and the value is non-null.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1871)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDGuildAnnouncement
    {
        
        /// <summary>
        /// Parameterless constructor for protobuf-net to create instances with; all flags start
        /// false.
        /// </summary>
        public SMDGuildAnnouncement() { }
        
        private bool EventTypeHasVal = false;
        public int _EventType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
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
        
        private bool MemberNameOneHasVal = false;
        public string _MemberNameOne;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string MemberNameOne
        {
            get { return _MemberNameOne; }
            set
            {
                _MemberNameOne = value;
                MemberNameOneHasVal = true;
            }
        }
        public bool MemberNameOneSpecified {
          // Setting MemberNameOne to null raises the flag, yet this still returns false, so a null
          // name counts as absent.
          get {return ((object)MemberNameOne!=null) && MemberNameOneHasVal; }
        }
        
        private bool MemberNameTwoHasVal = false;
        public string _MemberNameTwo;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public string MemberNameTwo
        {
            get { return _MemberNameTwo; }
            set
            {
                _MemberNameTwo = value;
                MemberNameTwoHasVal = true;
            }
        }
        public bool MemberNameTwoSpecified {
          get {return ((object)MemberNameTwo!=null) && MemberNameTwoHasVal; }
        }
        
        private bool TimeHasVal = false;
        public long _Time;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public long Time
        {
            get { return _Time; }
            set
            {
                _Time = value;
                TimeHasVal = true;
            }
        }
        public bool TimeSpecified {
          // Time reports the flag alone: a Time of 0 set through the setter counts as present,
          // while a Time never assigned does not.
          get {global::System.GC.KeepAlive( Time ); return TimeHasVal; }
        }
        
        private bool ReasonHasVal = false;
        public string _Reason;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public string Reason
        {
            get { return _Reason; }
            set
            {
                _Reason = value;
                ReasonHasVal = true;
            }
        }
        public bool ReasonSpecified {
          get {return ((object)Reason!=null) && ReasonHasVal; }
        }
        
        private bool ContentHasVal = false;
        public string _Content;
        /// <summary>
        /// Content is the only member here marked IsRequired = false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public string Content
        {
            get { return _Content; }
            set
            {
                _Content = value;
                ContentHasVal = true;
            }
        }
        public bool ContentSpecified {
          get {return ((object)Content!=null) && ContentHasVal; }
        }
    }
}
