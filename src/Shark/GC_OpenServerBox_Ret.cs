/*
 * Returns a required result code plus three optional ints, nType, TragetId and nSeat, each flagged
 * by its setter.
 */
using ProtoBuf;

namespace Shark
{
    //打开宝箱返回
    [global::MessageAttribute(565)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_OpenServerBox_Ret
    {
        public int _Result = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultVal = true; }
        }
        public bool ResultSpecified
        {
            get { return Result != null && ResultVal; }
        }
        private bool ResultVal = false;
        /// <summary>
        /// Only Result is required; after reading, check nTypeSpecified, TragetIdSpecified and
        /// nSeatSpecified before relying on those values, since an absent one still reads 0.
        /// </summary>
        public int _nType = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int nType
        {
            get { return _nType; }
            set { _nType = value; nTypeVal = true; }
        }
        public bool nTypeSpecified
        {
            get { return nType != null && nTypeVal; }
        }
        private bool nTypeVal = false;
        /// <summary>
        /// TragetId is field 3 here, while the request class uses field 2 for the same name; the
        /// numbers belong to each message and need not match.
        /// </summary>
        public int _TragetId = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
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
        /// <summary>
        /// nSeat defaults to 0, which can't be told from a received 0 without nSeatSpecified.
        /// </summary>
        public int _nSeat = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int nSeat
        {
            get { return _nSeat; }
            set { _nSeat = value; nSeatVal = true; }
        }
        public bool nSeatSpecified
        {
            get { return nSeat != null && nSeatVal; }
        }
        private bool nSeatVal = false;
    }
}
