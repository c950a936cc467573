/*
 * Sends the OpenServerBox value and an optional TragetId, each with a flag raised when its
 * property is assigned.
 */
using ProtoBuf;

namespace Shark
{
    //打开宝箱
    [global::MessageAttribute(564)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_OpenServerBox
    {
        public int _OpenServerBox = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int OpenServerBox
        {
            get { return _OpenServerBox; }
            set { _OpenServerBox = value; OpenServerBoxVal = true; }
        }
        public bool OpenServerBoxSpecified
        {
            get { return OpenServerBox != null && OpenServerBoxVal; }
        }
        private bool OpenServerBoxVal = false;
        public int _TragetId = default(int);
        /// <summary>
        /// Unlike field 1, this member is optional; when an instance is read from data that lacks
        /// field 2, the setter never runs, so TragetIdSpecified stays false and TragetId stays 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int TragetId
        {
            get { return _TragetId; }
            set { _TragetId = value; TragetIdVal = true; }
        }
        public bool TragetIdSpecified
        {
            get { return TragetId != null && TragetIdVal; }
        }
        private bool TragetIdVal = false;
    }
}
