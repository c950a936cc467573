/*
 * Holds one kill entry: an int kill time, a killer name, a killer world and a camp. The first two
 * are marked required and the last two optional. All four use the same flag-plus-null Specified
 * logic, so the required setting does not change what Specified reports.
 */
using ProtoBuf;

namespace Shark
{
    [Message(1960)]
    [ProtoContract]
    public class SMDBossKillInfo 
    {
        private bool KillTimeHasVal = false;
        public int _KillTime = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int KillTime
        {
            get { return _KillTime; }
            set { _KillTime = value; KillTimeHasVal=true;}
        }
        public bool KillTimeSpecified
        {
            get { return KillTime != null && KillTimeHasVal; }
        }

        private bool KillerNameHasVal = false;
        public string _KillerName = default(string);
        [ProtoMember(2, IsRequired = true)]
        public string KillerName
        {
            get { return _KillerName; }
            set { _KillerName = value; KillerNameHasVal=true;}
        }
        public bool KillerNameSpecified
        {
            // Reference member: assigning KillerName = null raises the flag but leaves Specified
            // false.
            get { return KillerName != null && KillerNameHasVal; }
        }

        private bool KillerWorldHasVal = false;
        public string _KillerWorld = default(string);
        /// <summary>
        /// Optional string: it stays null and unspecified unless a non-null value is assigned
        /// through the property.
        /// </summary>
        [ProtoMember(3, IsRequired = false)]
        public string KillerWorld
        {
            get { return _KillerWorld; }
            set { _KillerWorld = value; KillerWorldHasVal=true;}
        }
        public bool KillerWorldSpecified
        {
            get { return KillerWorld != null && KillerWorldHasVal; }
        }

        private bool CampHasVal = false;
        public int _Camp = default(int);
        [ProtoMember(4, IsRequired = false)]
        public int Camp
        {
            get { return _Camp; }
            set { _Camp = value; CampHasVal=true;}
        }
        /// <summary>
        /// Camp defaults to 0, so CampSpecified is what tells an assigned 0 apart from a Camp that
        /// was never set.
        /// </summary>
        public bool CampSpecified
        {
            get { return Camp != null && CampHasVal; }
        }
    }
}
