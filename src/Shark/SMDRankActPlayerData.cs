/*
 * Holds one player entry: a long guid, a name, an int Costvalue and an int MenPai, all marked
 * required. Each records its assignment in a private flag.
 */
using ProtoBuf;

namespace Shark
{
    [Message(1949)]
    [ProtoContract]
    public class SMDRankActPlayerData 
    {
        /// <summary>
        /// Each HasVal flag starts false and only its matching property setter raises it. Nothing
        /// in this class resets a flag to false.
        /// </summary>
        private bool UserGuidHasVal = false;
        public long _UserGuid = default(long);
        [ProtoMember(1, IsRequired = true)]
        public long UserGuid
        {
            get { return _UserGuid; }
            set { _UserGuid = value; UserGuidHasVal=true;}
        }
        public bool UserGuidSpecified
        {
            get { return UserGuid != null && UserGuidHasVal; }
        }

        private bool UserNameHasVal = false;
        public string _UserName = default(string);
        [ProtoMember(2, IsRequired = true)]
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; UserNameHasVal=true;}
        }
        public bool UserNameSpecified
        {
            // This is the only member here whose Specified can be false after assignment, because
            // UserName is the only reference type.
            get { return UserName != null && UserNameHasVal; }
        }

        private bool CostvalueHasVal = false;
        /// <summary>
        /// Costvalue defaults to 0, and CostvalueSpecified separates that default from an assigned
        /// 0.
        /// </summary>
        public int _Costvalue = default(int);
        [ProtoMember(3, IsRequired = true)]
        public int Costvalue
        {
            get { return _Costvalue; }
            set { _Costvalue = value; CostvalueHasVal=true;}
        }
        public bool CostvalueSpecified
        {
            get { return Costvalue != null && CostvalueHasVal; }
        }

        private bool MenPaiHasVal = false;
        public int _MenPai = default(int);
        [ProtoMember(4, IsRequired = true)]
        public int MenPai
        {
            get { return _MenPai; }
            set { _MenPai = value; MenPaiHasVal=true;}
        }
        public bool MenPaiSpecified
        {
            get { return MenPai != null && MenPaiHasVal; }
        }



    }
}
