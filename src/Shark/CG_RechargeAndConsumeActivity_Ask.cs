/*
 * Request with two required ints, BaseId and RewardId. Each setter flips a private flag that its
 * Specified getter reports, so only values assigned through the properties count as present.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(894)]
	[ProtoContract()]
	public class CG_RechargeAndConsumeActivity_Ask
	{
		public int _BaseId;
		public int _RewardId;
		[ProtoMember(1, IsRequired = true)]
		public int BaseId
		{
			get
			{
				return _BaseId;
			}
			set 
			{
				_BaseId = value;
				BaseIdHasVal = true;
			}
		}
		public bool BaseIdSpecified
		{
			get
			{
				var val = BaseId;
				return BaseIdHasVal;		
			}
		}
		[ProtoMember(2, IsRequired = true)]
		public int RewardId
		{
			get
			{
				return _RewardId;
			}
			set 
			{
				_RewardId = value;
				RewardIdHasVal = true;
			}
		}
		public bool RewardIdSpecified
		{
			get
			{
				var val = RewardId;
				return RewardIdHasVal;		
			}
		}
		/// <summary>
		/// Both flags start false on construction.
		/// </summary>
		private bool BaseIdHasVal = false;
		private bool RewardIdHasVal = false;
	}
}
