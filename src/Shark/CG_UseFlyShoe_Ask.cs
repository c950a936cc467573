/*
 * Carries a required int Type at tag 1 and an optional int BindId at tag 2, each behind a property
 * whose setter marks a private flag read by its ...Specified getter. GC_UseFlyShoe_Ret declares
 * the same two fields with the same tags and requiredness.
 */
using System;

namespace Shark
{
    /// <summary>
    /// 飞行鞋使用请求
    /// </summary>
    [Message(621)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_UseFlyShoe_Ask
    {
        #region Generated Properties

        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }
        public bool TypeSpecified
        {
            get { return TypeHasVal; }
        }
        private bool TypeHasVal = false;

        /// <summary>
        /// BindId is optional: if it is never assigned, BindIdSpecified stays false, while any
        /// assignment, 0 included, makes it true.
        /// </summary>
        public int _BindId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int BindId
        {
            get { return _BindId; }
            set
            {
                _BindId = value;
                BindIdHasVal = true;
            }
        }
        public bool BindIdSpecified
        {
            get { return BindIdHasVal; }
        }
        private bool BindIdHasVal = false;
        
        #endregion
    }
}
