/*
 * Describes one player in GC_GetSameSceneUserInfo.UserList with seven required members, a long, a
 * string and five ints, tagged 1 to 7 in declaration order. Each property stores into its public
 * underscore field and raises a private flag that the ...Specified getter returns, and only
 * NameSpecified adds a further test. Guid here is a long property, not the System.Guid type,
 * despite the using System directive.
 */
using System;

namespace Shark
{
    [Message(615)]
    [global::ProtoBuf.ProtoContract()]
    public class SameSceneUserInfo
    {
        #region Generated Properties

        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set
            {
                _Guid = value;
                GuidHasVal = true;
            }
        }
        public bool GuidSpecified
        {
            get { return GuidHasVal; }
        }
        private bool GuidHasVal = false;
        
        public string _Name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                NameHasVal = true;
            }
        }
        /// <summary>
        /// NameSpecified needs both the flag and a non-null Name, since default(string) is null.
        /// Name = null raises the flag yet this returns false, while any non-null string returns
        /// true.
        /// </summary>
        public bool NameSpecified
        {
            get { return NameHasVal&&Name!=default(string); }
        }
        private bool NameHasVal = false;
        
        /// <summary>
        /// Realm, Level, MenPai, Occupation and Sex are plain ints, and this class declares no
        /// allowed values for any of them.
        /// </summary>
        public int _Realm;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Realm
        {
            get { return _Realm; }
            set
            {
                _Realm = value;
                RealmHasVal = true;
            }
        }
        public bool RealmSpecified
        {
            get { return RealmHasVal; }
        }
        private bool RealmHasVal = false;
        
        public int _Level;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set
            {
                _Level = value;
                LevelHasVal = true;
            }
        }
        public bool LevelSpecified
        {
            get { return LevelHasVal; }
        }
        private bool LevelHasVal = false;
        
        public int _MenPai;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int MenPai
        {
            get { return _MenPai; }
            set
            {
                _MenPai = value;
                MenPaiHasVal = true;
            }
        }
        public bool MenPaiSpecified
        {
            get { return MenPaiHasVal; }
        }
        private bool MenPaiHasVal = false;
        
        public int _Occupation;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int Occupation
        {
            get { return _Occupation; }
            set
            {
                _Occupation = value;
                OccupationHasVal = true;
            }
        }
        public bool OccupationSpecified
        {
            get { return OccupationHasVal; }
        }
        private bool OccupationHasVal = false;
        
        /// <summary>
        /// Sex is an int, not a bool or enum, so any int value is accepted and SexSpecified only
        /// says whether it was assigned.
        /// </summary>
        public int _Sex;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int Sex
        {
            get { return _Sex; }
            set
            {
                _Sex = value;
                SexHasVal = true;
            }
        }
        public bool SexSpecified
        {
            get { return SexHasVal; }
        }
        private bool SexHasVal = false;
        
        #endregion
    }
}
