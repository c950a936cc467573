/*
 * Declares two protobuf-net contracts, ids 1087 and 1088, built around SMDShengLingUnit. One holds
 * a single unit plus an int Type, each with its own presence flag. The other holds a list of units
 * that starts empty.
 */
namespace Shark
{

    using pb = global::ProtoBuf;

    using global::System.Collections.Generic;

    using global::System.Text;

    using global::System.Linq;



    [global::MessageAttribute((ushort)1087)]

    [pb::ProtoContract()]

    public class GC_ShengLingLevelUp_Ret

    {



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





    [global::MessageAttribute((ushort)1088)]

    [pb::ProtoContract()]

    public class GC_SyncShengLingData

    {



        /// <summary>
        /// This list has no Specified flag. A receiver sees an empty list both when no units were
        /// sent and on a new instance.
        /// </summary>
        [pb::ProtoMember(1, TypeName = "Shark.SMDShengLingUnit")] public List<Shark.SMDShengLingUnit> ShengLingDataList = new List<Shark.SMDShengLingUnit>();



    }

}
