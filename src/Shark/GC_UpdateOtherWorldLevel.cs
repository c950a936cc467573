/*
 * Holds a required Level at tag 1, like SS_RefreshWorldServerLevel but without a WorldServerType.
 */
namespace Shark
{
    [global::MessageAttribute(1660)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_UpdateOtherWorldLevel
    {
        public int _Level = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified
        {
            get { _ = Level; return LevelHasVal; }
        }
        /// <summary>
        /// Raised only by the Level setter, so writing _Level directly leaves LevelSpecified false.
        /// </summary>
        private bool LevelHasVal = false;
    
    }
}
