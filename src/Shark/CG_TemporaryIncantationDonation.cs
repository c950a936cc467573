/*
 * Describes one donation request by player id, donate type, item id and player name, all four
 * marked required. Each value sits in a public field, and its property setter also raises a
 * private flag that the matching Specified property reads back, so callers can tell an assigned
 * value from a default.
 */
using ProtoBuf;

namespace Shark
{
    //临时咒印个人捐献
    [global::MessageAttribute(549)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_TemporaryIncantationDonation
    {
        public long _RequestPlayerId = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long RequestPlayerId
        {
            get { return _RequestPlayerId; }
            set { _RequestPlayerId = value; RequestPlayerIdVal = true; }
        }
        public bool RequestPlayerIdSpecified
        {
            get { return RequestPlayerId != null && RequestPlayerIdVal; }
        }
        private bool RequestPlayerIdVal = false;
        public int _DonateType = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int DonateType
        {
            get { return _DonateType; }
            set { _DonateType = value; DonateTypeVal = true; }
        }
        public bool DonateTypeSpecified
        {
            get { return DonateType != null && DonateTypeVal; }
        }
        private bool DonateTypeVal = false;
        public int _RequestItemId = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int RequestItemId
        {
            get { return _RequestItemId; }
            set { _RequestItemId = value; RequestItemIdVal = true; }
        }
        public bool RequestItemIdSpecified
        {
            get { return RequestItemId != null && RequestItemIdVal; }
        }
        private bool RequestItemIdVal = false;
        /// <summary>
        /// The name starts as null, while the numeric fields start at 0.
        /// </summary>
        public string _RequestPlayerName = default(string);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public string RequestPlayerName
        {
            get { return _RequestPlayerName; }
            set { _RequestPlayerName = value; RequestPlayerNameVal = true; }
        }
        public bool RequestPlayerNameSpecified
        {
            // Only here does the null test matter: assigning null raises the flag, but this still
            // returns false, so a name that was set to null reads as unspecified.
            get { return RequestPlayerName != null && RequestPlayerNameVal; }
        }
        private bool RequestPlayerNameVal = false;
    }
}
