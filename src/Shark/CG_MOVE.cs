/*
 * Carries a move request: a point count, two float lists for x and z coordinates, scene and
 * scene-instance ids, and a stop range, as protobuf-net members 1 to 6. The scalar values use the
 * same property-plus-presence-flag pattern, with Specified getters reporting whether each setter
 * ran. The lists have no flag and start empty, so a list that is never filled adds no elements to
 * the wire.
 */
using ProtoBuf;

namespace Shark
{
    /// <summary>
    /// 移动请求 
    /// </summary>
    [Message((ushort)22)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_MOVE
	{
		/// <summary>
		/// Nothing in this class ties poscount to the lengths of posx and posz, so whoever fills
		/// the message must keep the count and both lists in step.
		/// </summary>
		public int _poscount;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int poscount
        {
            get { return _poscount; }
            set { _poscount = value; poscountHasVal = true; }
        }

        private bool poscountHasVal = false;
        public bool poscountSpecified { get { var val = poscount; return poscountHasVal; } }
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.float")]
		public System.Collections.Generic.List<float> posx = new System.Collections.Generic.List<float>();
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.float")]
		public System.Collections.Generic.List<float> posz = new System.Collections.Generic.List<float>();
		public int _SceneId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int SceneId
        {
            get { return _SceneId; }
            set { _SceneId = value; SceneIdHasVal = true; }
        }

        private bool SceneIdHasVal = false;
        public bool SceneIdSpecified { get { var val = SceneId; return SceneIdHasVal; } }
		public int _SceneInstId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int SceneInstId
        {
            get { return _SceneInstId; }
            set { _SceneInstId = value; SceneInstIdHasVal = true; }
        }

        private bool SceneInstIdHasVal = false;
        public bool SceneInstIdSpecified { get { var val = SceneInstId; return SceneInstIdHasVal; } }
		public float _stoprange;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public float stoprange
        {
            get { return _stoprange; }
            set { _stoprange = value; stoprangeHasVal = true; }
        }

        private bool stoprangeHasVal = false;
        public bool stoprangeSpecified { get { var val = stoprange; return stoprangeHasVal; } }
	}
}
