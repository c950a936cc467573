/*
 * Pairs a long user guid with a schedule id string and tracks, per member, whether it was assigned
 * through its property.
 */
using ProtoBuf;

namespace Shark
{
    [Message(1954)]
    [ProtoContract]
    public class SMDClearPushData 
    {
        private bool UserGuidHasVal = false;
        /// <summary>
        /// Public backing field: writing it directly bypasses UserGuidHasVal, so UserGuidSpecified
        /// stays false.
        /// </summary>
        public long _UserGuid = default(long);
        [ProtoMember(1, IsRequired = true)]
        public long UserGuid
        {
            get { return _UserGuid; }
            set { _UserGuid = value; UserGuidHasVal=true;}
        }
        public bool UserGuidSpecified
        {
            get { return UserGuid != null && UserGuidHasVal; }
        }

        private bool ScheduleIdHasVal = false;
        public string _ScheduleId = default(string);
        [ProtoMember(2, IsRequired = true)]
        public string ScheduleId
        {
            get { return _ScheduleId; }
            set { _ScheduleId = value; ScheduleIdHasVal=true;}
        }
        public bool ScheduleIdSpecified
        {
            // Needs both a non-null ScheduleId and a prior assignment through the property.
            get { return ScheduleId != null && ScheduleIdHasVal; }
        }


    }
}
