/*
 * Pairs a required FindType at tag 1 with a repeated list of FindRewardUnit entries at tag 2.
 */
using System.Collections.Generic;

namespace Shark
{
    [global::MessageAttribute(1641)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_FindRewardList
    {
        public int _FindType = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int FindType
        {
            get { return _FindType; }
            set { _FindType = value; FindTypeHasVal = true; }
        }
        public bool FindTypeSpecified
        {
            get { _ = FindType; return FindTypeHasVal; }
        }
        private bool FindTypeHasVal = false;

        /// <summary>
        /// The list starts empty and has no Specified flag, so an empty list and an absent tag 2
        /// look the same to a reader.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.FindRewardUnit")]
        public List<FindRewardUnit> FindList = new List<FindRewardUnit>();
    
    }
}
