/*
 * Pairs a long guid with a user name for a kill. Each property raises a private flag when it is
 * set.
 */
using System;
using ProtoBuf;

namespace Shark
{
    [Message(1958)]
    [ProtoContract]
    public class SMDBossKillUser 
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
            // The null test always passes on a long, so GuidHasVal alone decides the result.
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
            // False for a null name, even one that was assigned.
            get { return UserName != null && UserNameHasVal; }
        }


    }
}
