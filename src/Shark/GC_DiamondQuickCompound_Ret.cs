/*
 * Holds a protobuf-net message tagged MessageAttribute(189) made of six required ints: result,
 * targetDiamondId, targetDiamondAmount, posit, equipPoint and slotIndex. It shares its last five
 * names with CG_DiamondQuickCompound_Ask but has none of that class's lists. Every field again
 * pairs a public backing field, a setter that raises a flag and an XmlIgnore'd Specified getter.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Shark
{
	[MessageAttribute(189)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_DiamondQuickCompound_Ret
	{
			
		public int _result;
		/// <summary>
		/// The shared fields do not keep their tag numbers from CG_DiamondQuickCompound_Ask:
		/// targetDiamondId is 2 here and 1 there, and slotIndex is 6 here and 9 there. The two
		/// types therefore cannot read each other's bytes field for field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; this.resultHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool resultSpecified
		{
			// Reading result inside the braces has no effect; the flag alone decides the answer.
			get { {var pro = result;} ; return resultHasVal; }
		}
		private bool resultHasVal =false;
		public int _targetDiamondId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"targetDiamondId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetDiamondId
		{
			get { return _targetDiamondId; }
			set { _targetDiamondId = value; this.targetDiamondIdHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool targetDiamondIdSpecified
		{
			get { {var pro = targetDiamondId;} ; return targetDiamondIdHasVal; }
		}
		private bool targetDiamondIdHasVal =false;
		public int _targetDiamondAmount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"targetDiamondAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		public int _posit;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"posit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		/// <summary>
		/// equipPoint and slotIndex have separate flags, so setting one says nothing about whether
		/// the other was set.
		/// </summary>
		public int _equipPoint;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"equipPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"slotIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

        /// <summary>
        /// Until a setter runs, all six Specified getters return false and every value reads 0.
        /// </summary>
        public GC_DiamondQuickCompound_Ret ()
		{
		}
	}
}
