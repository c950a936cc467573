/*
 * Sends one point as three floats, posX as field 1, posZ as field 2 and posY as field 3, each with
 * a flag set on assignment; protobuf-net matches members by these numbers, not by declaration
 * order or letter.
 */
using ProtoBuf;

namespace Shark
{
    //请求飞行碰撞
    [global::MessageAttribute(571)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_FlyCollision_Ask
    {
        public float _posX = default(float);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public float posX
        {
            get { return _posX; }
            set { _posX = value; posXVal = true; }
        }
        public bool posXSpecified
        {
            get { return posX != null && posXVal; }
        }
        private bool posXVal = false;
        public float _posZ = default(float);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public float posZ
        {
            get { return _posZ; }
            set { _posZ = value; posZVal = true; }
        }
        public bool posZSpecified
        {
            get { return posZ != null && posZVal; }
        }
        private bool posZVal = false;
        /// <summary>
        /// posY is field 3 and posZ field 2; the wire tags, not the letters, decide which value a
        /// reader gets, so renumbering them swaps the axes.
        /// </summary>
        public float _posY = default(float);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public float posY
        {
            get { return _posY; }
            set { _posY = value; posYVal = true; }
        }
        public bool posYSpecified
        {
            get { return posY != null && posYVal; }
        }
        private bool posYVal = false;
    }
}
