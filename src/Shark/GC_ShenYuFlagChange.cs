/*
 * Reports a change to one flag entry, with an Index at tag 1 and the matching SMDShenYuFlagData at
 * tag 2.
 */
using System;

namespace Shark
{
    [global::MessageAttribute(1651)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ShenYuFlagChange
    {
        public int _Index = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; IndexHasVal = true; }
        }
        public bool IndexSpecified
        {
            get { _ = Index; return IndexHasVal; }
        }
        public SMDShenYuFlagData _FlagData = default(SMDShenYuFlagData);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public SMDShenYuFlagData FlagData
        {
            get { return _FlagData; }
            set { _FlagData = value; FlagDataHasVal = true; }
        }
        public bool FlagDataSpecified
        {
            // FlagData needs both a non-null value and an assignment through the setter, while
            // Index counts as specified once assigned, even to 0.
            get { return FlagData != null && FlagDataHasVal; }
        }
        private bool IndexHasVal = false;
        private bool FlagDataHasVal = false;
    
    }
}
