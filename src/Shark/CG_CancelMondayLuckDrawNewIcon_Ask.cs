/*
 * Defines request message 1307 with two independent optional ints, RewardType at field 1 and
 * ItemID at field 2, each with its own set-flag.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1307)]
	[global::ProtoBuf.ProtoContract]
	public class CG_CancelMondayLuckDrawNewIcon_Ask
	{
		private bool RewardTypeHasVal = false;

		/// <summary>
		/// Writing _RewardType directly skips RewardTypeHasVal, so RewardTypeSpecified stays false;
		/// assign through RewardType to mark it set.
		/// </summary>
		public int _RewardType;

		private bool ItemIDHasVal = false;

		public int _ItemID;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int RewardType
		{
			get
			{
				return _RewardType;
			}
			set
			{
				_RewardType = value;
				RewardTypeHasVal = true;
			}
		}

		public bool RewardTypeSpecified
		{
			get
			{
				_ = RewardType;
				return RewardTypeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int ItemID
		{
			get
			{
				return _ItemID;
			}
			set
			{
				_ItemID = value;
				ItemIDHasVal = true;
			}
		}

		public bool ItemIDSpecified
		{
			get
			{
				_ = ItemID;
				return ItemIDHasVal;
			}
		}
	}
}
