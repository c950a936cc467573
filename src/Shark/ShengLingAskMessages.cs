/*
 * Declares protobuf-net contracts for ids 1083 to 1086. Three of them carry int members through
 * the flagged-setter pattern. GC_ShengLingUnLock wraps one SMDShengLingUnit object instead of a
 * number, so its Specified check also fails when the unit is null. CG_ShengLingCopyScen mixes a
 * flagged int with a list of ints that starts empty and has no presence flag.
 */
namespace Shark
{

    using pb = global::ProtoBuf;

    using global::System.Collections.Generic;

    using global::System.Text;

    using global::System.Linq;



    [global::MessageAttribute((ushort)1083)]

    [pb::ProtoContract()]

    public class CG_ShengLingUnLock

    {



        public int _Id;

        [pb::ProtoMember(1, IsRequired = true)]

        public int Id

        {

            get { return _Id; }

            set

            {

                _Id = value;

                IdHasVal = true;

            }

        }

        public bool IdSpecified => (Id != null && IdHasVal);

        private bool IdHasVal = false;

    }



    [global::MessageAttribute((ushort)1084)]

    [pb::ProtoContract()]

    public class GC_ShengLingUnLock

    {



        /// <summary>
        /// This is a reference, so a new instance holds null. UnitSpecified stays false until a
        /// non-null unit is assigned through Unit; assigning null raises UnitHasVal but still
        /// yields false.
        /// </summary>
        public Shark.SMDShengLingUnit _Unit;

        [pb::ProtoMember(1, IsRequired = true)]

        public Shark.SMDShengLingUnit Unit

        {

            get { return _Unit; }

            set

            {

                _Unit = value;

                UnitHasVal = true;

            }

        }

        public bool UnitSpecified => (Unit != null && UnitHasVal);

        private bool UnitHasVal = false;

    }



    [global::MessageAttribute((ushort)1085)]

    [pb::ProtoContract()]

    public class CG_ShengLingLevelUp_Ask

    {



        public int _Id;

        [pb::ProtoMember(1, IsRequired = true)]

        public int Id

        {

            get { return _Id; }

            set

            {

                _Id = value;

                IdHasVal = true;

            }

        }

        public bool IdSpecified => (Id != null && IdHasVal);

        private bool IdHasVal = false;



        /// <summary>
        /// Type sits at tag 2 beside Id at tag 1. GC_ShengLingLevelUp_Ret in
        /// ShengLingRetMessages.cs also uses tag 2 for its Type.
        /// </summary>
        public int _Type;

        [pb::ProtoMember(2, IsRequired = true)]

        public int Type

        {

            get { return _Type; }

            set

            {

                _Type = value;

                TypeHasVal = true;

            }

        }

        public bool TypeSpecified => (Type != null && TypeHasVal);

        private bool TypeHasVal = false;

    }



    [global::MessageAttribute((ushort)1086)]

    [pb::ProtoContract()]

    public class CG_ShengLingCopyScen

    {





        public int _TypeId;

        [pb::ProtoMember(1, IsRequired = true)]

        public int TypeId

        {

            get { return _TypeId; }

            set

            {

                _TypeId = value;

                TypeIdHasVal = true;

            }

        }

        public bool TypeIdSpecified => (TypeId != null && TypeIdHasVal);

        private bool TypeIdHasVal = false;



        /// <summary>
        /// BossList is tag 2 and is filled in place. Its order is kept on the wire.
        /// </summary>
        [pb::ProtoMember(2, TypeName = "Shark.int")] public List<int> BossList = new List<int>();



    }

}
