/*
 * Wraps a single required bool, Result, at protobuf tag 1. ResultSpecified turns true on any
 * assignment through the property, including Result = false, and never returns to false.
 */
namespace Shark
{
    /// <summary>
    /// 返回跳转副本
    /// </summary>
    [Message(625)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ReturnGoToCopyScene
    {
        #region Generated Properties

        public bool _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool Result
        {
            get { return _Result; }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }
        public bool ResultSpecified
        {
            get { return ResultHasVal; }
        }
        private bool ResultHasVal = false;
        
        #endregion
    }
}
