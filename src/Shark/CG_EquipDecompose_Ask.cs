/*
 * Carries an equipment guid and the IsHight bool, both marked required, each paired with a flag
 * that its property setter raises.
 */
using ProtoBuf;

namespace Shark
{
    //分解装备(请求)
    [global::MessageAttribute(570)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_EquipDecompose_Ask
    {
        public long _EquipGuid = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long EquipGuid
        {
            get { return _EquipGuid; }
            set { _EquipGuid = value; EquipGuidVal = true; }
        }
        public bool EquipGuidSpecified
        {
            get { return EquipGuid != null && EquipGuidVal; }
        }
        private bool EquipGuidVal = false;
        /// <summary>
        /// Writing _IsHight or _EquipGuid directly skips the setter, so the matching Specified
        /// stays false even though the value changed.
        /// </summary>
        public bool _IsHight = default(bool);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool IsHight
        {
            get { return _IsHight; }
            set { _IsHight = value; IsHightVal = true; }
        }
        public bool IsHightSpecified
        {
            // Setting IsHight to false still makes this true; the flag tracks assignment, not the
            // value.
            get { return IsHight != null && IsHightVal; }
        }
        private bool IsHightVal = false;
    }
}
