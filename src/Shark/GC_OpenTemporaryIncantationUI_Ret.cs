/*
 * Returns a required int result and a repeated list of SMDOpenTemporaryIncantationUI entries.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
    //临时咒印打开全部界面
    [global::MessageAttribute(548)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_OpenTemporaryIncantationUI_Ret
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
        /// The list starts empty and has no Specified flag, so an empty list is the only sign that
        /// no entries came; the donation reply reuses the same entry type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDOpenTemporaryIncantationUI")]
        public List<SMDOpenTemporaryIncantationUI> TemporaryIncantationUnit = new List<SMDOpenTemporaryIncantationUI>();
    }
}
