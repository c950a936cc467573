/*
 * Request message carrying one required integer NPC id; its presence is tracked by a private flag
 * that the NpcId setter raises.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 直接离开与邮差的对话
	/// </summary>
	[MessageAttribute((ushort)316)]
	[global::ProtoBuf.ProtoContract]
	public  class CG_LeaveForMailNpc 
	{

		/// <summary>
		/// Writing this field directly skips the flag.
		/// </summary>
		public int _NpcId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int NpcId
		{
			get { return _NpcId; }
			set 
			{
				this._NpcId = value;
				NpcIdHasVal = true;
			}
		}
		public bool NpcIdSpecified{
			get { var t =NpcId; return NpcIdHasVal; }
		}

		private bool NpcIdHasVal = false;
	}
}
