/*
 * Holds one player's YunGou entry: a long guid, a name, three int lists (BuyIndex, CurItemId,
 * CurItemCount), a bool IsGet, and ints MenPai, BigGiftItemId, Sex, vip and level, plus a
 * ColorEggIndex list. Each scalar has a private flag that its property setter raises and a
 * Specified property reads back. Lists start empty and carry no flag, and nothing here ties their
 * lengths together.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [Message(1951)]
    [ProtoContract]
    public class SMDYunGouPlayerData 
    {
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
        /// <summary>
        /// UserName is the only reference-type scalar here, so UserNameSpecified is the only
        /// Specified that can be false after an assignment, namely after null is assigned.
        /// </summary>
        public string _UserName = default(string);
        [ProtoMember(2, IsRequired = true)]
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; UserNameHasVal=true;}
        }
        public bool UserNameSpecified
        {
            get { return UserName != null && UserNameHasVal; }
        }

        [ProtoMember(3, TypeName = "Shark.int")]
        public List<int> BuyIndex = new List<int>();

        /// <summary>
        /// CurItemId and CurItemCount are separate lists with no length check between them.
        /// </summary>
        [ProtoMember(4, TypeName = "Shark.int")]
        public List<int> CurItemId = new List<int>();

        [ProtoMember(5, TypeName = "Shark.int")]
        public List<int> CurItemCount = new List<int>();

        private bool IsGetHasVal = false;
        /// <summary>
        /// IsGet defaults to false, and IsGetSpecified tells an assigned false apart from an unset
        /// one.
        /// </summary>
        public bool _IsGet = default(bool);
        [ProtoMember(6, IsRequired = true)]
        public bool IsGet
        {
            get { return _IsGet; }
            set { _IsGet = value; IsGetHasVal=true;}
        }
        public bool IsGetSpecified
        {
            get { return IsGet != null && IsGetHasVal; }
        }

        private bool MenPaiHasVal = false;
        public int _MenPai = default(int);
        [ProtoMember(7, IsRequired = true)]
        public int MenPai
        {
            get { return _MenPai; }
            set { _MenPai = value; MenPaiHasVal=true;}
        }
        public bool MenPaiSpecified
        {
            get { return MenPai != null && MenPaiHasVal; }
        }

        private bool BigGiftItemIdHasVal = false;
        public int _BigGiftItemId = default(int);
        /// <summary>
        /// BigGiftItemId reads 0 until set, and BigGiftItemIdSpecified separates an assigned 0 from
        /// that default.
        /// </summary>
        [ProtoMember(8, IsRequired = true)]
        public int BigGiftItemId
        {
            get { return _BigGiftItemId; }
            set { _BigGiftItemId = value; BigGiftItemIdHasVal=true;}
        }
        public bool BigGiftItemIdSpecified
        {
            get { return BigGiftItemId != null && BigGiftItemIdHasVal; }
        }

        private bool SexHasVal = false;
        public int _Sex = default(int);
        /// <summary>
        /// Sex, vip and level are plain ints that default to 0. Each Specified property separates
        /// an assigned 0 from an unset value.
        /// </summary>
        [ProtoMember(9, IsRequired = true)]
        public int Sex
        {
            get { return _Sex; }
            set { _Sex = value; SexHasVal=true;}
        }
        public bool SexSpecified
        {
            get { return Sex != null && SexHasVal; }
        }

        private bool vipHasVal = false;
        /// <summary>
        /// Writing _vip directly leaves vipHasVal false, so vipSpecified still reads false
        /// afterwards.
        /// </summary>
        public int _vip = default(int);
        [ProtoMember(10, IsRequired = true)]
        public int vip
        {
            get { return _vip; }
            set { _vip = value; vipHasVal=true;}
        }
        public bool vipSpecified
        {
            get { return vip != null && vipHasVal; }
        }

        private bool levelHasVal = false;
        public int _level = default(int);
        [ProtoMember(11, IsRequired = true)]
        public int level
        {
            get { return _level; }
            set { _level = value; levelHasVal=true;}
        }
        public bool levelSpecified
        {
            get { return level != null && levelHasVal; }
        }

        /// <summary>
        /// Starts empty, and its ints carry no per-entry flag.
        /// </summary>
        [ProtoMember(12, TypeName = "Shark.int")]
        public List<int> ColorEggIndex = new List<int>();



    }
}
