/*
 * Holds one protobuf-net message, tagged with MessageAttribute(188), made of six int scalars and
 * four int lists. Each scalar is a public backing field wrapped by a property whose setter also
 * raises a private HasVal flag. A read-only Specified property reports that flag, so callers can
 * tell a field that was never assigned from one set to 0. The lists start empty and carry no flag.
 * The class has no behaviour beyond this storage.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Shark
{
	[MessageAttribute(188)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_DiamondQuickCompound_Ask
	{
			
		/// <summary>
		/// The field is public, so writing _targetDiamondId directly stores the value without
		/// raising targetDiamondIdHasVal; assign through the property when targetDiamondIdSpecified
		/// must report it.
		/// </summary>
		public int _targetDiamondId;
		/// <summary>
		/// Tag 1 is sent as a signed varint because of TwosComplement: small positive numbers take
		/// one or two bytes, while any negative value takes ten. IsRequired makes the member part
		/// of the output even when it holds 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"targetDiamondId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetDiamondId
		{
			get { return _targetDiamondId; }
			// The flag is raised on every assignment, 0 included. Nothing in the class clears it,
			// so once true it stays true for the life of the object.
			set { _targetDiamondId = value; this.targetDiamondIdHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool targetDiamondIdSpecified
		{
			get { {var pro = targetDiamondId;} ; return targetDiamondIdHasVal; }
		}
		private bool targetDiamondIdHasVal =false;
		public int _targetDiamondAmount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"targetDiamondAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetDiamondAmount
		{
			get { return _targetDiamondAmount; }
			set { _targetDiamondAmount = value; this.targetDiamondAmountHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool targetDiamondAmountSpecified
		{
			get { {var pro = targetDiamondAmount;} ; return targetDiamondAmountHasVal; }
		}
		private bool targetDiamondAmountHasVal =false;
		/// <summary>
		/// This is repeated tag 3 with no IsPacked, so each entry is written as its own tagged
		/// varint and an empty list writes nothing. Because the list starts non-null, callers can
		/// Add without a null check.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"sourceDiamodIds",TypeName = "Shark.int")]
		public List<int> sourceDiamodIds = new List<int>();

		/// <summary>
		/// Nothing ties this list's length to sourceDiamodIds. Keeping the two in step, index by
		/// index, is left to whoever fills them; the same holds for shopDiamodIds and
		/// shopDiamodAmounts at tags 6 and 7.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"sourceDiamodAmounts",TypeName = "Shark.int")]
		public List<int> sourceDiamodAmounts = new List<int>();

		public int _posit;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"posit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int posit
		{
			get { return _posit; }
			set { _posit = value; this.positHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool positSpecified
		{
			get { {var pro = posit;} ; return positHasVal; }
		}
		private bool positHasVal =false;
		[global::ProtoBuf.ProtoMember(6, Name=@"shopDiamodIds",TypeName = "Shark.int")]
		public List<int> shopDiamodIds = new List<int>();

		[global::ProtoBuf.ProtoMember(7, Name=@"shopDiamodAmounts",TypeName = "Shark.int")]
		public List<int> shopDiamodAmounts = new List<int>();

		public int _equipPoint;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"equipPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int equipPoint
		{
			get { return _equipPoint; }
			set { _equipPoint = value; this.equipPointHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool equipPointSpecified
		{
			get { {var pro = equipPoint;} ; return equipPointHasVal; }
		}
		private bool equipPointHasVal =false;
		public int _slotIndex;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"slotIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int slotIndex
		{
			get { return _slotIndex; }
			set { _slotIndex = value; this.slotIndexHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool slotIndexSpecified
		{
			get { {var pro = slotIndex;} ; return slotIndexHasVal; }
		}
		private bool slotIndexHasVal =false;

        public CG_DiamondQuickCompound_Ask ()
		{
		}
	}
}
