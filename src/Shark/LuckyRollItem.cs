/*
 * Describes one entry of the two roll lists in GC_GetFestivalShopItemInfo, with three required
 * ints at tags 1 to 3. Each property writes its public underscore field and then raises a private
 * flag. The ...Specified getter returns that flag, which is never lowered.
 */
namespace Shark
{
    [Message(618)]
    [global::ProtoBuf.ProtoContract()]
    public class LuckyRollItem
    {
        #region Generated Properties

        /// <summary>
        /// IndexId, ItemId and RollId are unrelated ints as far as this class goes. No uniqueness
        /// or range is enforced, so duplicates inside one list are accepted.
        /// </summary>
        public int _IndexId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int IndexId
        {
            get { return _IndexId; }
            set
            {
                _IndexId = value;
                IndexIdHasVal = true;
            }
        }
        public bool IndexIdSpecified
        {
            get { return IndexIdHasVal; }
        }
        private bool IndexIdHasVal = false;
        
        public int _ItemId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ItemId
        {
            get { return _ItemId; }
            set
            {
                _ItemId = value;
                ItemIdHasVal = true;
            }
        }
        public bool ItemIdSpecified
        {
            get { return ItemIdHasVal; }
        }
        private bool ItemIdHasVal = false;
        
        public int _RollId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int RollId
        {
            get { return _RollId; }
            set
            {
                _RollId = value;
                RollIdHasVal = true;
            }
        }
        public bool RollIdSpecified
        {
            get { return RollIdHasVal; }
        }
        private bool RollIdHasVal = false;
        
        
        #endregion
    }
}
