/*
 * Carries four int members, TextId, GoldNum, ItemId and ItemCount, as a protobuf-net contract
 * under tags 1 to 4, and is the element type of SMDPetTreasureData.RewardList. Each setter flags
 * its value as assigned for the matching Specified property. No range checks are made, so negative
 * or zero amounts pass through unchanged.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)1915)]
	[global::ProtoBuf.ProtoContract()]
	public class PetTreasureRewardData
	{
		/// <summary>
		/// Assign through the property: writing _TextId or any other public backing field directly
		/// leaves its flag false.
		/// </summary>
		public int _TextId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int TextId
		{
			get { return _TextId; }
			set 
			{ 
				 _TextId = value;
				 TextIdHasVal = true;
			}
		}
		public bool TextIdSpecified
		 {
			 get { var tmp = TextId; return TextIdHasVal; }
		 }

		public int _GoldNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int GoldNum
		{
			get { return _GoldNum; }
			set 
			{ 
				 _GoldNum = value;
				 GoldNumHasVal = true;
			}
		}
		public bool GoldNumSpecified
		 {
			 get { var tmp = GoldNum; return GoldNumHasVal; }
		 }

		public int _ItemId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int ItemId
		{
			get { return _ItemId; }
			set 
			{ 
				 _ItemId = value;
				 ItemIdHasVal = true;
			}
		}
		public bool ItemIdSpecified
		 {
			 get { var tmp = ItemId; return ItemIdHasVal; }
		 }

		/// <summary>
		/// ItemCount = 0 marks the member as specified with value 0, which differs from never
		/// setting it.
		/// </summary>
		public int _ItemCount;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int ItemCount
		{
			get { return _ItemCount; }
			set 
			{ 
				 _ItemCount = value;
				 ItemCountHasVal = true;
			}
		}
		public bool ItemCountSpecified
		 {
			 get { var tmp = ItemCount; return ItemCountHasVal; }
		 }

		private bool TextIdHasVal = false;
		private bool GoldNumHasVal = false;
		private bool ItemIdHasVal = false;
		private bool ItemCountHasVal = false;
	}
}
