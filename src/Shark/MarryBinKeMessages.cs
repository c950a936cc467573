/*
 * Declares two protobuf-net contracts, ids 1053 and 1054. One holds a single int Ret_Type, and the
 * other holds an int Type plus a long Guid. Each member's setter raises a private flag that its
 * Specified property reports, so presence means the property was assigned, not that the value is
 * non-zero.
 */
namespace Shark
{

    using pb = global::ProtoBuf;

    using global::System.Collections.Generic;

    using global::System.Text;

    using global::System.Linq;



    [global::MessageAttribute((ushort)1053)]

    [pb::ProtoContract()]

    public class GC_UpdateMarryBinKeInfo

    {



        public int _Ret_Type;

        [pb::ProtoMember(1, IsRequired = true)]

        public int Ret_Type

        {

            get { return _Ret_Type; }

            set

            {

                _Ret_Type = value;

                Ret_TypeHasVal = true;

            }

        }

        public bool Ret_TypeSpecified => (Ret_Type != null && Ret_TypeHasVal);

        private bool Ret_TypeHasVal = false;

    }



    /// <summary>
    /// Type and Guid keep separate flags. Both are IsRequired, so protobuf-net writes each of them
    /// even when it is 0.
    /// </summary>
    [global::MessageAttribute((ushort)1054)]

    [pb::ProtoContract()]

    public class CG_BinKeGuanLi_Ask

    {



        public int _Type;

        [pb::ProtoMember(1, IsRequired = true)]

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



        public long _Guid;

        [pb::ProtoMember(2, IsRequired = true)]

        public long Guid

        {

            get { return _Guid; }

            set

            {

                _Guid = value;

                GuidHasVal = true;

            }

        }

        public bool GuidSpecified => (Guid != null && GuidHasVal);

        private bool GuidHasVal = false;

    }

}
