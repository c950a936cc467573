/*
 * Pairs an int ColorId with an int Color as a protobuf-net contract under tags 1 and 2, and is the
 * element type of SMDAvatarPartUnit.Colors. Setters flag assignment for the Specified properties.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)1930)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDAvatarPartColor
	{
		public int _ColorId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ColorId
		{
			get { return _ColorId; }
			set 
			{ 
				 _ColorId = value;
				 ColorIdHasVal = true;
			}
		}
		public bool ColorIdSpecified
		 {
			 get { var tmp = ColorId; return ColorIdHasVal; }
		 }

		public int _Color;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Color
		{
			get { return _Color; }
			set 
			{ 
				 _Color = value;
				 ColorHasVal = true;
			}
		}
		public bool ColorSpecified
		 {
			 get { var tmp = Color; return ColorHasVal; }
		 }

		private bool ColorIdHasVal = false;
		private bool ColorHasVal = false;
	}
}
