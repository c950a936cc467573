// Stands in for ProtoBuf.ProtoMemberAttribute as the ILRuntime build of protobuf-net has it: the
// package's attribute plus TypeName (the element type's name, for types living in the script domain).
// protobuf-net 2.4.4 finds member attributes by their full name and reads these properties by name,
// so the package's serializer uses this attribute as its own.
using System;

namespace ProtoBuf
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class ProtoMemberAttribute : Attribute
    {
        public ProtoMemberAttribute(int tag) { Tag = tag; }
        public ProtoMemberAttribute(uint tag) : this((int)tag) { }

        public int Tag { get; private set; }
        public string Name { get; set; }
        public DataFormat DataFormat { get; set; }
        public bool IsRequired { get; set; }
        public string TypeName { get; set; }
    }
}
