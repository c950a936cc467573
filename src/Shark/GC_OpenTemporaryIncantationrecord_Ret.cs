/*
 * Returns a required result code and a list of SMDGuildMember entries.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
    //临时咒印查看记录
    [global::MessageAttribute(554)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_OpenTemporaryIncantationrecord_Ret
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
            // Result is an int, so the null test always passes and the flag decides.
            get { return Result != null && ResultVal; }
        }
        private bool ResultVal = false;
        /// <summary>
        /// Entries keep the order they were written in; a fresh instance holds an empty list rather
        /// than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDGuildMember")]
        public List<SMDGuildMember> GuildMemberList = new List<SMDGuildMember>();
    }
}
