/*
 * Returns a required result code, a repeated list of SMDOpenTemporaryIncantationUI entries, and
 * two required ints, GetExpNum and GetVitalityNum.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
    //临时咒印个人捐献多情况返回
    [global::MessageAttribute(550)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_TemporaryIncantationDonation_Ret
    {
        public int _Result = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultVal = true; }
        }
        public bool ResultSpecified
        {
            get { return Result != null && ResultVal; }
        }
        private bool ResultVal = false;
        /// <summary>
        /// Field 2, the list, sits between the scalars and has no flag; it starts empty, and
        /// reading appends entries in the order received.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDOpenTemporaryIncantationUI")]
        public List<SMDOpenTemporaryIncantationUI> TemporaryIncantationUnit = new List<SMDOpenTemporaryIncantationUI>();
        /// <summary>
        /// GetExpNum and GetVitalityNum are set and flagged independently; a 0 set through the
        /// property still shows as specified.
        /// </summary>
        public int _GetExpNum = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int GetExpNum
        {
            get { return _GetExpNum; }
            set { _GetExpNum = value; GetExpNumVal = true; }
        }
        public bool GetExpNumSpecified
        {
            get { return GetExpNum != null && GetExpNumVal; }
        }
        private bool GetExpNumVal = false;
        public int _GetVitalityNum = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int GetVitalityNum
        {
            get { return _GetVitalityNum; }
            set { _GetVitalityNum = value; GetVitalityNumVal = true; }
        }
        public bool GetVitalityNumSpecified
        {
            // The int is never null, so only GetVitalityNumVal decides.
            get { return GetVitalityNum != null && GetVitalityNumVal; }
        }
        private bool GetVitalityNumVal = false;
    }
}
