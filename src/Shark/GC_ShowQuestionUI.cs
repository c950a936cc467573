/*
 * Carries a single required int, UIID, at tag 1. UIIDSpecified turns true on the first assignment
 * through the property and stays true, while writing _UIID directly leaves it false.
 */
namespace Shark
{
    [Message(628)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ShowQuestionUI
    {
        #region Generated Properties

        public int _UIID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int UIID
        {
            get { return _UIID; }
            set
            {
                _UIID = value;
                UIIDHasVal = true;
            }
        }
        public bool UIIDSpecified
        {
            get { return UIIDHasVal; }
        }
        private bool UIIDHasVal = false;
        
        #endregion
    }
}
