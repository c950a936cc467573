/*
 * Aggregate message with message number 1826 that bundles seven required sub-objects as fields 1
 * through 7, from basedata to friend. Each property setter stores the reference and raises its
 * private flag. Each Specified property returns true only when that flag is raised and the current
 * value is non-null. The flags are never cleared, so assigning null after a real value turns
 * Specified false through the null check rather than through the flag.
 */
namespace Shark
{
    using global::ProtoBuf;
    

    [global::MessageAttribute((ushort)(1826))]
    [global::ProtoBuf.ProtoContract()]
    public class SMDFullUserData
    {
        public SMDFullUserData() {}
        
        /// <summary>
        /// The backing fields are public, and assigning one directly, such as _basedata, leaves
        /// basedataHasVal false, so basedataSpecified stays false even with a non-null value.
        /// </summary>
        public SMDBaseData _basedata;
        /// <summary>
        /// Every member of this message is marked required, unlike the optional fields of the
        /// user-info reply.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public SMDBaseData basedata
        {
            get { return _basedata; }
            set {
                _basedata = value;
                basedataHasVal = true;
            }
        }
        public bool basedataSpecified
        {
            // Example: basedata = null raises basedataHasVal, yet this still returns false; only a
            // later non-null assignment makes it true.
            get { return basedata != null && basedataHasVal; }
        }
        
        public SMDBytesData _bytesdata;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public SMDBytesData bytesdata
        {
            get { return _bytesdata; }
            set {
                _bytesdata = value;
                bytesdataHasVal = true;
            }
        }
        public bool bytesdataSpecified
        {
            get { return bytesdata != null && bytesdataHasVal; }
        }
        
        public SMDMission _mission;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public SMDMission mission
        {
            get { return _mission; }
            set {
                _mission = value;
                missionHasVal = true;
            }
        }
        public bool missionSpecified
        {
            get { return mission != null && missionHasVal; }
        }
        
        public SMDComItemBag _bag;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public SMDComItemBag bag
        {
            get { return _bag; }
            set {
                _bag = value;
                bagHasVal = true;
            }
        }
        public bool bagSpecified
        {
            get { return bag != null && bagHasVal; }
        }
        
        public SMDUserBinaryData _binarydata;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public SMDUserBinaryData binarydata
        {
            get { return _binarydata; }
            set {
                _binarydata = value;
                binarydataHasVal = true;
            }
        }
        public bool binarydataSpecified
        {
            get { return binarydata != null && binarydataHasVal; }
        }
        
        public SMDAuction _auction;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public SMDAuction auction
        {
            get { return _auction; }
            set {
                _auction = value;
                auctionHasVal = true;
            }
        }
        public bool auctionSpecified
        {
            get { return auction != null && auctionHasVal; }
        }
        
        public SMDFriend _friend;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public SMDFriend friend
        {
            get { return _friend; }
            set {
                _friend = value;
                friendHasVal = true;
            }
        }
        public bool friendSpecified
        {
            get { return friend != null && friendHasVal; }
        }

        /// <summary>
        /// All seven flags start false, so a new instance reports every Specified property as false
        /// until that property's setter runs with a non-null value.
        /// </summary>
        private bool basedataHasVal = false ;
        private bool bytesdataHasVal = false ;
        private bool missionHasVal = false ;
        private bool bagHasVal = false ;
        private bool binarydataHasVal = false ;
        private bool auctionHasVal = false ;
        private bool friendHasVal = false ;
    }
    
}
