/*
 * Carries message 1395 with four optional ints: Status as field 1, ItemId as field 2, ItemNum as
 * field 3 and RedPackageIndex as field 4. Each member keeps its own private set flag, which only
 * its property setter raises and a matching Specified property exposes. Because the flags are
 * independent, a reader can tell which of the four were assigned. For example, setting Status and
 * RedPackageIndex leaves ItemIdSpecified and ItemNumSpecified false.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1395)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GetRedPackage
    {
        /// <summary>
        /// These backing fields are public, and writing one directly changes the value but not its
        /// flag.
        /// </summary>
        public int _Status;
        public int _ItemId;
        public int _ItemNum;
        public int _RedPackageIndex;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Status
        {
            get { return _Status; }
            set {
                _Status = value;
                this.StatusHasVal = true;
            }
        }
        public bool StatusSpecified{
            get{
                var v = this.Status;
                return this.StatusHasVal;
            }
        }
        bool StatusHasVal = false;
            
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemId
        {
            get { return _ItemId; }
            set {
                _ItemId = value;
                this.ItemIdHasVal = true;
            }
        }
        public bool ItemIdSpecified{
            get{
                var v = this.ItemId;
                return this.ItemIdHasVal;
            }
        }
        bool ItemIdHasVal = false;
            
        /// <summary>
        /// No range check is made here, so 0 or a negative number is stored as given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemNum
        {
            get { return _ItemNum; }
            set {
                _ItemNum = value;
                this.ItemNumHasVal = true;
            }
        }
        public bool ItemNumSpecified{
            get{
                var v = this.ItemNum;
                return this.ItemNumHasVal;
            }
        }
        bool ItemNumHasVal = false;
            
        /// <summary>
        /// This is field 4, while the matching index in CG_GetRedPackage is field 1, because each
        /// message numbers its own tags.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"RedPackageIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RedPackageIndex
        {
            get { return _RedPackageIndex; }
            set {
                _RedPackageIndex = value;
                this.RedPackageIndexHasVal = true;
            }
        }
        public bool RedPackageIndexSpecified{
            get{
                var v = this.RedPackageIndex;
                return this.RedPackageIndexHasVal;
            }
        }
        bool RedPackageIndexHasVal = false;
    }
}
