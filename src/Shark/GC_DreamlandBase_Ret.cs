/*
 * Returns a Type code, an SMDDreamlandBase payload and two integers, Opt1 and Opt2, as required
 * tags 1 to 4. The scalar fields count as specified once assigned, while the payload also needs a
 * non-null value.
 */
using System;

namespace Shark
{
    [global::MessageAttribute(1664)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_DreamlandBase_Ret
    {
        public int _Type = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { _ = Type; return TypeHasVal; }
        }
        /// <summary>
        /// The payload starts null, so a fresh instance reports DataSpecified false until the Data
        /// setter runs with a non-null object.
        /// </summary>
        public SMDDreamlandBase _Data = default(SMDDreamlandBase);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public SMDDreamlandBase Data
        {
            get { return _Data; }
            set { _Data = value; DataHasVal = true; }
        }
        public bool DataSpecified
        {
            // Both conditions matter: Data = null raises DataHasVal yet still returns false here,
            // and writing _Data directly returns false because the flag stays down.
            get { return Data != null && DataHasVal; }
        }
        public int _Opt1 = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Opt1
        {
            get { return _Opt1; }
            set { _Opt1 = value; Opt1HasVal = true; }
        }
        public bool Opt1Specified
        {
            get { _ = Opt1; return Opt1HasVal; }
        }
        public int _Opt2 = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int Opt2
        {
            get { return _Opt2; }
            set { _Opt2 = value; Opt2HasVal = true; }
        }
        public bool Opt2Specified
        {
            get { _ = Opt2; return Opt2HasVal; }
        }
        private bool TypeHasVal = false;
        private bool DataHasVal = false;
        private bool Opt1HasVal = false;
        private bool Opt2HasVal = false;
    
    }
}
