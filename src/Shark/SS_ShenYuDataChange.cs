/*
 * Holds up to four values, RedPoint, BluePoint, YellowPoint and an SMDShenYuFlagData, at tags 1 to
 * 4, all marked IsRequired = false. Each has its own flag, so a sender can set just some of them
 * and a reader can test each Specified property before using the value.
 */
namespace Shark
{
    [global::MessageAttribute(1644)]
    [global::ProtoBuf.ProtoContract()]
    public class SS_ShenYuDataChange
    {
        public int _RedPoint = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int RedPoint
        {
            get { return _RedPoint; }
            // Example: setting only BluePoint = 5 leaves RedPointSpecified and
            // YellowPointSpecified false while both read 0, so the raw value alone cannot tell an
            // unset point from a 0.
            set { _RedPoint = value; RedPointHasVal = true; }
        }
        public bool RedPointSpecified
        {
            get { _ = RedPoint; return RedPointHasVal; }
        }
        public int _BluePoint = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int BluePoint
        {
            get { return _BluePoint; }
            set { _BluePoint = value; BluePointHasVal = true; }
        }
        public bool BluePointSpecified
        {
            get { _ = BluePoint; return BluePointHasVal; }
        }
        public int _YellowPoint = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int YellowPoint
        {
            get { return _YellowPoint; }
            set { _YellowPoint = value; YellowPointHasVal = true; }
        }
        public bool YellowPointSpecified
        {
            get { _ = YellowPoint; return YellowPointHasVal; }
        }
        public SMDShenYuFlagData _FlagData = default(SMDShenYuFlagData);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public SMDShenYuFlagData FlagData
        {
            get { return _FlagData; }
            set { _FlagData = value; FlagDataHasVal = true; }
        }
        public bool FlagDataSpecified
        {
            // FlagData counts only when non-null and set through the setter, unlike the three
            // points, whose flags ignore the value they hold.
            get { return FlagData != null && FlagDataHasVal; }
        }
        private bool RedPointHasVal = false;
        private bool BluePointHasVal = false;
        private bool YellowPointHasVal = false;
        private bool FlagDataHasVal = false;
    
    }
}
