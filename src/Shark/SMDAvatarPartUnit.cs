/*
 * Describes one avatar part by AvatarId, PartId and SelectIndex, plus a list of SMDAvatarPartColor
 * entries, under protobuf-net tags 1 to 4. SMDAvatarUnit keeps a list of these. Scalar setters
 * flag assignment for the Specified properties.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)1929)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDAvatarPartUnit
	{
		public int _AvatarId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int AvatarId
		{
			get { return _AvatarId; }
			set 
			{ 
				 _AvatarId = value;
				 AvatarIdHasVal = true;
			}
		}
		public bool AvatarIdSpecified
		 {
			 get { var tmp = AvatarId; return AvatarIdHasVal; }
		 }

		public int _PartId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int PartId
		{
			get { return _PartId; }
			set 
			{ 
				 _PartId = value;
				 PartIdHasVal = true;
			}
		}
		public bool PartIdSpecified
		 {
			 get { var tmp = PartId; return PartIdHasVal; }
		 }

		/// <summary>
		/// SelectIndex is not checked against Colors or any other list, so any int is kept as
		/// given.
		/// </summary>
		public int _SelectIndex;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int SelectIndex
		{
			get { return _SelectIndex; }
			set 
			{ 
				 _SelectIndex = value;
				 SelectIndexHasVal = true;
			}
		}
		public bool SelectIndexSpecified
		 {
			 get { var tmp = SelectIndex; return SelectIndexHasVal; }
		 }

		private bool AvatarIdHasVal = false;
		private bool PartIdHasVal = false;
		private bool SelectIndexHasVal = false;
		/// <summary>
		/// Declared after the flags but still tagged 4. The list starts empty and has no Specified
		/// property.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, TypeName = "Shark.SMDAvatarPartColor")]
		public List<global::Shark.SMDAvatarPartColor> Colors = new List<global::Shark.SMDAvatarPartColor>();
	}
}
