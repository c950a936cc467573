/*
 * Serializes message 1405 with three optional members: an SMDExpGlobe object as field 1, an int
 * GetExpGlobeType as field 2 and a long GetExp as field 3. The object member's Specified check
 * also needs a non-null value, while the two numeric checks report only their set flags.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1405)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_LoginPushExpGlobe
    {
        public Shark.SMDExpGlobe _ExpGlobe;
        public int _GetExpGlobeType;
        public long _GetExp;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ExpGlobe", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Shark.SMDExpGlobe ExpGlobe
        {
            get { return _ExpGlobe; }
            set {
                _ExpGlobe = value;
                this.ExpGlobeHasVal = true;
            }
        }
        public bool ExpGlobeSpecified{
            get{
                var v = this.ExpGlobe;
                // Both conditions must hold. ExpGlobe = null sets the flag but still yields false,
                // and a non-null _ExpGlobe written directly also yields false.
                return v != null && this.ExpGlobeHasVal;
            }
        }
        bool ExpGlobeHasVal = false;
            
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"GetExpGlobeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GetExpGlobeType
        {
            get { return _GetExpGlobeType; }
            set {
                _GetExpGlobeType = value;
                this.GetExpGlobeTypeHasVal = true;
            }
        }
        public bool GetExpGlobeTypeSpecified{
            get{
                var v = this.GetExpGlobeType;
                return this.GetExpGlobeTypeHasVal;
            }
        }
        bool GetExpGlobeTypeHasVal = false;
            
        /// <summary>
        /// GetExp is a long, unlike the int GetExpGlobeType, so it can carry values past
        /// int.MaxValue, such as 3000000000.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"GetExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GetExp
        {
            get { return _GetExp; }
            set {
                _GetExp = value;
                this.GetExpHasVal = true;
            }
        }
        public bool GetExpSpecified{
            get{
                var v = this.GetExp;
                return this.GetExpHasVal;
            }
        }
        bool GetExpHasVal = false;
    }
}
