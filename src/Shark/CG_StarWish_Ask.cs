/*
 * Holds message 1396 with one required int, Type, in field 1.
 */
using System;
namespace Shark
{
    [global::MessageAttribute((ushort)1396)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_StarWish_Ask
    {
        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type; }
            set {
                _Type = value;
                // Any assignment, even of 0, turns TypeSpecified on, but writing _Type directly
                // does not touch the flag.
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
