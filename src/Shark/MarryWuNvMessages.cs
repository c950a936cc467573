/*
 * Declares three protobuf-net contracts with ids 1050 to 1052, each holding one required int
 * behind the flagged-setter pattern. Id 1051 is GC_CreateMarryWuNv_Ret and 1052 is
 * CG_CreateMarryWuNv_Ask. Id 1050 shares its name stem with GC_DailyRechargeAward_Ret, id 1060, in
 * BaiTangFlowerMessages.cs.
 */
namespace Shark
{

    using pb = global::ProtoBuf;

    using global::System.Collections.Generic;

    using global::System.Text;

    using global::System.Linq;



    [global::MessageAttribute((ushort)1050)]

    [pb::ProtoContract()]

    public class CG_DailyRechargeAward_Ask

    {



        public int _AwardIndex;

        [pb::ProtoMember(1, IsRequired = true)]

        public int AwardIndex

        {

            get { return _AwardIndex; }

            set

            {

                _AwardIndex = value;

                AwardIndexHasVal = true;

            }

        }

        public bool AwardIndexSpecified => (AwardIndex != null && AwardIndexHasVal);

        private bool AwardIndexHasVal = false;

    }



    [global::MessageAttribute((ushort)1051)]

    [pb::ProtoContract()]

    public class GC_CreateMarryWuNv_Ret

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
    /// Id is an int at tag 1. Writing _Id directly instead of Id leaves IdSpecified false.
    /// </summary>
    [global::MessageAttribute((ushort)1052)]

    [pb::ProtoContract()]

    public class CG_CreateMarryWuNv_Ask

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

}
