/*
 * Holds JuHun state: a list of equipped units, one core unit, a list of bag units, int counters
 * JuHunExp, JuHunStone and JuHunSpar, and a long JuHunGuid. Both lists and EquipCore hold
 * SMDJuHunDataUnit values, so one unit type serves equipped, core and bagged entries. Lists start
 * empty and have no flag. The scalars and EquipCore record assignment in private flags that their
 * Specified properties read.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [Message(1965)]
    [ProtoContract]
    public class SMDJuHunData 
    {
        [ProtoMember(1, TypeName = "Shark.SMDJuHunDataUnit")]
        public List<Shark.SMDJuHunDataUnit> EquipList = new List<Shark.SMDJuHunDataUnit>();

        private bool EquipCoreHasVal = false;
        /// <summary>
        /// Defaults to null, so EquipCoreSpecified stays false until a non-null unit is assigned
        /// through the property.
        /// </summary>
        public Shark.SMDJuHunDataUnit _EquipCore = default(Shark.SMDJuHunDataUnit);
        [ProtoMember(2, IsRequired = true)]
        public Shark.SMDJuHunDataUnit EquipCore
        {
            get { return _EquipCore; }
            set { _EquipCore = value; EquipCoreHasVal=true;}
        }
        public bool EquipCoreSpecified
        {
            get { return EquipCore != null && EquipCoreHasVal; }
        }

        [ProtoMember(3, TypeName = "Shark.SMDJuHunDataUnit")]
        public List<Shark.SMDJuHunDataUnit> JuHunBagList = new List<Shark.SMDJuHunDataUnit>();

        private bool JuHunExpHasVal = false;
        /// <summary>
        /// Like JuHunStone and JuHunSpar, this reads 0 until set, and JuHunExpSpecified separates
        /// that default from an assigned 0.
        /// </summary>
        public int _JuHunExp = default(int);
        [ProtoMember(4, IsRequired = true)]
        public int JuHunExp
        {
            get { return _JuHunExp; }
            set { _JuHunExp = value; JuHunExpHasVal=true;}
        }
        public bool JuHunExpSpecified
        {
            get { return JuHunExp != null && JuHunExpHasVal; }
        }

        private bool JuHunStoneHasVal = false;
        public int _JuHunStone = default(int);
        [ProtoMember(5, IsRequired = true)]
        public int JuHunStone
        {
            get { return _JuHunStone; }
            set { _JuHunStone = value; JuHunStoneHasVal=true;}
        }
        public bool JuHunStoneSpecified
        {
            get { return JuHunStone != null && JuHunStoneHasVal; }
        }

        private bool JuHunSparHasVal = false;
        public int _JuHunSpar = default(int);
        [ProtoMember(6, IsRequired = true)]
        public int JuHunSpar
        {
            get { return _JuHunSpar; }
            set { _JuHunSpar = value; JuHunSparHasVal=true;}
        }
        public bool JuHunSparSpecified
        {
            get { return JuHunSpar != null && JuHunSparHasVal; }
        }

        private bool JuHunGuidHasVal = false;
        /// <summary>
        /// A long is never null, so JuHunGuidSpecified is decided by JuHunGuidHasVal alone.
        /// </summary>
        public long _JuHunGuid = default(long);
        [ProtoMember(7, IsRequired = true)]
        public long JuHunGuid
        {
            get { return _JuHunGuid; }
            set { _JuHunGuid = value; JuHunGuidHasVal=true;}
        }
        public bool JuHunGuidSpecified
        {
            get { return JuHunGuid != null && JuHunGuidHasVal; }
        }



    }
}
