/*
 * Carries two required ints, Index and camp, each with a flag that its setter raises.
 */
using ProtoBuf;
namespace Shark
{
    //公会战旗改变
    [global::MessageAttribute(557)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GuildBattleFlagChange
    {
        public int _Index = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; IndexVal = true; }
        }
        public bool IndexSpecified
        {
            get { return Index != null && IndexVal; }
        }
        private bool IndexVal = false;
        /// <summary>
        /// camp is lower-case but works like Index: writing the public _camp field changes the
        /// value without the flag, and the property changes both.
        /// </summary>
        public int _camp = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int camp
        {
            get { return _camp; }
            set { _camp = value; campVal = true; }
        }
        public bool campSpecified
        {
            // An int is never null, so only campVal decides.
            get { return camp != null && campVal; }
        }
        private bool campVal = false;
    }
}
