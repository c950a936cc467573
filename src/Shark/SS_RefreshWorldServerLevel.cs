/*
 * Pairs a Level at tag 1 with a WorldServerType at tag 2, both required integers tracked by
 * private flags.
 */
namespace Shark
{
    [global::MessageAttribute(1659)]
    [global::ProtoBuf.ProtoContract()]
    public class SS_RefreshWorldServerLevel
    {
        public int _Level = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            // Level accepts any int, including 0 or negative values; the flag records only that it
            // was assigned, not that the value is valid.
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified
        {
            get { _ = Level; return LevelHasVal; }
        }
        public int _WorldServerType = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int WorldServerType
        {
            get { return _WorldServerType; }
            set { _WorldServerType = value; WorldServerTypeHasVal = true; }
        }
        public bool WorldServerTypeSpecified
        {
            get { _ = WorldServerType; return WorldServerTypeHasVal; }
        }
        private bool LevelHasVal = false;
        /// <summary>
        /// Each flag is raised only by its own setter, so writing a backing field directly leaves
        /// its Specified property false.
        /// </summary>
        private bool WorldServerTypeHasVal = false;
    
    }
}
