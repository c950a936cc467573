/*
 * Pairs a long guid with a user name. Each property setter raises a private flag that its
 * Specified property reads.
 */
using System;
using ProtoBuf;

namespace Shark
{
    [Message(1959)]
    [ProtoContract]
    public class SMDBossAttentionUser 
    {
        private bool GuidHasVal = false;
        public long _Guid = default(long);
        [ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal=true;}
        }
        public bool GuidSpecified
        {
            // The null test always passes for a long, so this reports only whether Guid was
            // assigned through its property.
            get { return Guid != null && GuidHasVal; }
        }

        private bool UserNameHasVal = false;
        public string _UserName = default(string);
        [ProtoMember(2, IsRequired = true)]
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; UserNameHasVal=true;}
        }
        public bool UserNameSpecified
        {
            // False while UserName is null, even after an explicit null assignment raised the
            // flag.
            get { return UserName != null && UserNameHasVal; }
        }


    }
}
