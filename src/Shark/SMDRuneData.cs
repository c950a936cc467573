/*
 * Holds rune state: equipped and bagged rune lists, int RuneExp and RuneSpar, a long RuneGuid, and
 * two optional special rune slots. Both lists and both slots hold SMDRuneDataUnit values. The
 * lists start empty and have no flag. Every other member carries a private flag that its property
 * setter raises and its Specified property reads.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [Message(1963)]
    [ProtoContract]
    public class SMDRuneData 
    {
        /// <summary>
        /// Equipped and bagged runes are kept in separate lists of the same unit type, and neither
        /// list has a Specified property.
        /// </summary>
        [ProtoMember(1, TypeName = "Shark.SMDRuneDataUnit")]
        public List<Shark.SMDRuneDataUnit> EquipedRuneList = new List<Shark.SMDRuneDataUnit>();

        [ProtoMember(2, TypeName = "Shark.SMDRuneDataUnit")]
        public List<Shark.SMDRuneDataUnit> RuneBagList = new List<Shark.SMDRuneDataUnit>();

        private bool RuneExpHasVal = false;
        /// <summary>
        /// RuneExp and RuneSpar are ints that read 0 until set. Their Specified properties separate
        /// an assigned 0 from that default.
        /// </summary>
        public int _RuneExp = default(int);
        [ProtoMember(3, IsRequired = true)]
        public int RuneExp
        {
            get { return _RuneExp; }
            set { _RuneExp = value; RuneExpHasVal=true;}
        }
        public bool RuneExpSpecified
        {
            get { return RuneExp != null && RuneExpHasVal; }
        }

        private bool RuneSparHasVal = false;
        public int _RuneSpar = default(int);
        [ProtoMember(4, IsRequired = true)]
        public int RuneSpar
        {
            get { return _RuneSpar; }
            set { _RuneSpar = value; RuneSparHasVal=true;}
        }
        public bool RuneSparSpecified
        {
            get { return RuneSpar != null && RuneSparHasVal; }
        }

        private bool RuneGuidHasVal = false;
        /// <summary>
        /// A long is never null, so RuneGuidSpecified reports RuneGuidHasVal only.
        /// </summary>
        public long _RuneGuid = default(long);
        [ProtoMember(5, IsRequired = true)]
        public long RuneGuid
        {
            get { return _RuneGuid; }
            set { _RuneGuid = value; RuneGuidHasVal=true;}
        }
        public bool RuneGuidSpecified
        {
            get { return RuneGuid != null && RuneGuidHasVal; }
        }

        private bool SpecialRune1HasVal = false;
        public Shark.SMDRuneDataUnit _SpecialRune1 = default(Shark.SMDRuneDataUnit);
        /// <summary>
        /// Optional slot: it stays null and unspecified until a non-null unit is assigned.
        /// Assigning null raises the flag, but Specified stays false.
        /// </summary>
        [ProtoMember(6, IsRequired = false)]
        public Shark.SMDRuneDataUnit SpecialRune1
        {
            get { return _SpecialRune1; }
            set { _SpecialRune1 = value; SpecialRune1HasVal=true;}
        }
        public bool SpecialRune1Specified
        {
            get { return SpecialRune1 != null && SpecialRune1HasVal; }
        }

        private bool SpecialRune2HasVal = false;
        public Shark.SMDRuneDataUnit _SpecialRune2 = default(Shark.SMDRuneDataUnit);
        /// <summary>
        /// Follows the same rules as SpecialRune1. The two slots are independent, so either can be
        /// specified without the other.
        /// </summary>
        [ProtoMember(7, IsRequired = false)]
        public Shark.SMDRuneDataUnit SpecialRune2
        {
            get { return _SpecialRune2; }
            set { _SpecialRune2 = value; SpecialRune2HasVal=true;}
        }
        public bool SpecialRune2Specified
        {
            get { return SpecialRune2 != null && SpecialRune2HasVal; }
        }



    }
}
