/*
 * Requests a move to a copy scene. It carries CopySceneId as a required tag 1, with Accept and
 * Multiple as optional tags 2 and 3. Each value keeps a set-once flag that the setter raises and
 * no member lowers, so an instance reused across requests keeps reporting earlier fields as
 * specified.
 */
namespace Shark
{
    [Message(626)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestGoToCopyScene
    {
        #region Generated Properties

        public int _CopySceneId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int CopySceneId
        {
            get { return _CopySceneId; }
            set
            {
                _CopySceneId = value;
                CopySceneIdHasVal = true;
            }
        }
        public bool CopySceneIdSpecified
        {
            get { return CopySceneIdHasVal; }
        }
        private bool CopySceneIdHasVal = false;
        
        public bool _Accept;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public bool Accept
        {
            get { return _Accept; }
            set
            {
                _Accept = value;
                AcceptHasVal = true;
            }
        }
        public bool AcceptSpecified
        {
            get { return AcceptHasVal; }
        }
        private bool AcceptHasVal = false;
        
        /// <summary>
        /// Multiple defaults to 0. MultipleSpecified separates an explicit 0 from an omitted value,
        /// since both read back as 0.
        /// </summary>
        public int _Multiple;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int Multiple
        {
            get { return _Multiple; }
            set
            {
                _Multiple = value;
                MultipleHasVal = true;
            }
        }
        public bool MultipleSpecified
        {
            get { return MultipleHasVal; }
        }
        private bool MultipleHasVal = false;
        
        #endregion
    }
}
