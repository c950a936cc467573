/*
 * Carries message 1425 with one required string, name, in field 1.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1425)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_SetShenTongName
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
                // True only when name is non-null and was set through the property. A null value
                // or a direct _name write gives false.
                return v != null && this.nameHasVal;
            }
        }
        bool nameHasVal = false;
    }
}
