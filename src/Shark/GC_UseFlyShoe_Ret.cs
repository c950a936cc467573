/*
 * Mirrors CG_UseFlyShoe_Ask field for field: a required int Type at tag 1 and an optional int
 * BindId at tag 2. Each has a setter-raised flag read through its ...Specified getter.
 */
using System;

namespace Shark
{
    /// <summary>
    /// 飞行鞋使用返回
    /// </summary>
    [Message(622)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_UseFlyShoe_Ret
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
        /// BindId stays unspecified unless assigned through the property, so copying only _BindId
        /// from a request leaves BindIdSpecified false.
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
