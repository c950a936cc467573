/*
 * Defines message 1406 for protobuf-net, with one optional int, Type, in field 1.
 */
using System;
namespace Shark
{
    [global::MessageAttribute((ushort)1406)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_GetExpGlobe
    {
        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type; }
            set {
                _Type = value;
                // Setting Type to any value, 0 included, makes TypeSpecified true, and no member
                // can clear it afterward.
                this.TypeHasVal = true;
            }
        }
        public bool TypeSpecified{
            get{
                var v = this.Type;
                return this.TypeHasVal;
            }
        }
        bool TypeHasVal = false;
    }
}
