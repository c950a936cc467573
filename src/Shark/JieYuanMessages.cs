/*
 * Declares protobuf-net contracts for ids 1071 to 1082, mostly in CG_/GC_ pairs that share a
 * member layout. Scalar members use the backing field, flagged setter and Specified pattern, so
 * presence is known only when assignment went through the property. Several contracts instead
 * expose a public List field created at construction, so it starts empty rather than null and
 * callers add to it directly. These lists have no Specified flag, so an empty list is their only
 * way to carry nothing. Two contracts, 1077 and 1078, declare no members.
 */
namespace Shark
{

    using pb = global::ProtoBuf;

    using global::System.Collections.Generic;

    using global::System.Text;

    using global::System.Linq;



    /// <summary>
    /// The four equip and unequip contracts, 1071 to 1074, each hold only a long Guid at tag 1.
    /// Their encoded bytes have the same layout, and only the MessageAttribute id tells them apart.
    /// </summary>
    [global::MessageAttribute((ushort)1071)]

    [pb::ProtoContract()]

    public class CG_EquipJieYuan_Ask

    {



        public long _Guid;

        [pb::ProtoMember(1, IsRequired = true)]

        public long Guid

        {

            get { return _Guid; }

            set

            {

                _Guid = value;

                GuidHasVal = true;

            }

        }

        /// <summary>
        /// Guid is a long, so the null test always passes and this reduces to GuidHasVal.
        /// </summary>
        public bool GuidSpecified => (Guid != null && GuidHasVal);

        private bool GuidHasVal = false;

    }



    [global::MessageAttribute((ushort)1072)]

    [pb::ProtoContract()]

    public class GC_EquipJieYuan_Ret

    {



        public long _Guid;

        [pb::ProtoMember(1, IsRequired = true)]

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



    [global::MessageAttribute((ushort)1073)]

    [pb::ProtoContract()]

    public class CG_UnEquipJieYuan_Ask

    {



        public long _Guid;

        [pb::ProtoMember(1, IsRequired = true)]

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



    [global::MessageAttribute((ushort)1074)]

    [pb::ProtoContract()]

    public class GC_UnEquipJieYuan_Ret

    {



        public long _Guid;

        [pb::ProtoMember(1, IsRequired = true)]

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



    [global::MessageAttribute((ushort)1075)]

    [pb::ProtoContract()]

    public class GC_AddJieYuanItem

    {



        /// <summary>
        /// Initialised at construction, so a new instance has an empty list and units can be added
        /// without a null check.
        /// </summary>
        [pb::ProtoMember(1, TypeName = "Shark.SMDJieYuanItemUnit")] public List<Shark.SMDJieYuanItemUnit> ItemList = new List<Shark.SMDJieYuanItemUnit>();

    }



    [global::MessageAttribute((ushort)1076)]

    [pb::ProtoContract()]

    public class GC_DeleteJieYuanItem

    {



        /// <summary>
        /// Despite the singular name, this holds a list of longs. Each entry is written as its own
        /// element of field 1, and list order is kept.
        /// </summary>
        [pb::ProtoMember(1, TypeName = "Shark.long")] public List<long> ItemGuid = new List<long>();

    }



    /// <summary>
    /// Empty, like its counterpart 1078. Neither carries data.
    /// </summary>
    [global::MessageAttribute((ushort)1077)]

    [pb::ProtoContract()]

    public class CG_RefreshJieYuanNewStat_Ask

    {

    }



    [global::MessageAttribute((ushort)1078)]

    [pb::ProtoContract()]

    public class GC_RefreshJieYuanNewStat_Ret

    {

    }



    /// <summary>
    /// Sends one int, Component, at tag 1. GC_JieYuanLevelUp_Ret puts Component at tag 2 after
    /// Result, so the same name does not share a tag across the pair.
    /// </summary>
    [global::MessageAttribute((ushort)1079)]

    [pb::ProtoContract()]

    public class CG_JieYuanLevelUp_Ask

    {



        public int _Component;

        [pb::ProtoMember(1, IsRequired = true)]

        public int Component

        {

            get { return _Component; }

            set

            {

                _Component = value;

                ComponentHasVal = true;

            }

        }

        public bool ComponentSpecified => (Component != null && ComponentHasVal);

        private bool ComponentHasVal = false;

    }



    /// <summary>
    /// Four required ints, each with its own flag. For example, setting only Result and EquipLevel
    /// leaves ComponentSpecified and EquipExpSpecified false.
    /// </summary>
    [global::MessageAttribute((ushort)1080)]

    [pb::ProtoContract()]

    public class GC_JieYuanLevelUp_Ret

    {



        public int _Result;

        [pb::ProtoMember(1, IsRequired = true)]

        public int Result

        {

            get { return _Result; }

            set

            {

                _Result = value;

                ResultHasVal = true;

            }

        }

        public bool ResultSpecified => (Result != null && ResultHasVal);

        private bool ResultHasVal = false;



        public int _Component;

        [pb::ProtoMember(2, IsRequired = true)]

        public int Component

        {

            get { return _Component; }

            set

            {

                _Component = value;

                ComponentHasVal = true;

            }

        }

        public bool ComponentSpecified => (Component != null && ComponentHasVal);

        private bool ComponentHasVal = false;



        public int _EquipLevel;

        [pb::ProtoMember(3, IsRequired = true)]

        public int EquipLevel

        {

            get { return _EquipLevel; }

            set

            {

                _EquipLevel = value;

                EquipLevelHasVal = true;

            }

        }

        public bool EquipLevelSpecified => (EquipLevel != null && EquipLevelHasVal);

        private bool EquipLevelHasVal = false;



        public int _EquipExp;

        [pb::ProtoMember(4, IsRequired = true)]

        public int EquipExp

        {

            get { return _EquipExp; }

            set

            {

                _EquipExp = value;

                EquipExpHasVal = true;

            }

        }

        public bool EquipExpSpecified => (EquipExp != null && EquipExpHasVal);

        private bool EquipExpHasVal = false;

    }



    [global::MessageAttribute((ushort)1081)]

    [pb::ProtoContract()]

    public class CG_DecomposeJieYuan_Ask

    {



        /// <summary>
        /// Contracts 1081 and 1082 each hold only a List&lt;long&gt; named List at tag 1, so their
        /// encodings match. An empty list encodes as zero bytes.
        /// </summary>
        [pb::ProtoMember(1, TypeName = "Shark.long")] public List<long> List = new List<long>();

    }



    [global::MessageAttribute((ushort)1082)]

    [pb::ProtoContract()]

    public class GC_DecomposeJieYuan_Ret

    {



        [pb::ProtoMember(1, TypeName = "Shark.long")] public List<long> List = new List<long>();

    }

}
