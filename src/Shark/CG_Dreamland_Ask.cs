/*
 * Carries three required integers, Type, TableId and TableId2, as protobuf-net tags 1 to 3. Each
 * setter writes the public backing field and raises a private flag, and the matching Specified
 * property reports that flag.
 */
using System;

namespace Shark
{
    [global::MessageAttribute(1663)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_Dreamland_Ask
    {
        public int _Type = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            // Any assignment marks the field as set, even 0: after Type = 0, TypeSpecified is
            // true, while a fresh instance reads 0 and reports false.
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            // The read of Type is discarded, so only TypeHasVal decides the result; writing _Type
            // directly leaves it false.
            get { _ = Type; return TypeHasVal; }
        }
        public int _TableId = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int TableId
        {
            get { return _TableId; }
            set { _TableId = value; TableIdHasVal = true; }
        }
        public bool TableIdSpecified
        {
            get { _ = TableId; return TableIdHasVal; }
        }
        public int _TableId2 = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int TableId2
        {
            get { return _TableId2; }
            set { _TableId2 = value; TableId2HasVal = true; }
        }
        public bool TableId2Specified
        {
            get { _ = TableId2; return TableId2HasVal; }
        }
        private bool TypeHasVal = false;
        private bool TableIdHasVal = false;
        private bool TableId2HasVal = false;
    
    }
}
