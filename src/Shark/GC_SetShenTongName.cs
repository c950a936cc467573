/*
 * Carries message 1426 with one required string, name, in field 1, matching message 1425.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1426)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SetShenTongName
    {
        public string _name;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set {
                _name = value;
                this.nameHasVal = true;
            }
        }
        public bool nameSpecified{
            get{
                var v = this.name;
                // An empty string counts as specified. Only a null value or a setter that never
                // ran gives false.
                return v != null && this.nameHasVal;
            }
        }
        bool nameHasVal = false;
    }
}
