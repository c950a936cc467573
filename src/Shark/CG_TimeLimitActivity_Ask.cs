/*
 * Request naming a time-limited activity by a required id, with an optional selection index,
 * purchase count and request type. Each setter stores into its public backing field and sets a
 * private flag, and each Specified getter returns that flag to protobuf-net. Values written
 * straight to the underscore fields bypass the flags and so read as unassigned.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(906)]
	[ProtoContract()]
	public class CG_TimeLimitActivity_Ask
	{
		public int _TimeLimitActivityId;
		public int _SelectIndex;
		public int _BuyNum;
		public int _ReqType;
		[ProtoMember(1, IsRequired = true)]
		public int TimeLimitActivityId
		{
			get
			{
				return _TimeLimitActivityId;
			}
			set 
			{
				_TimeLimitActivityId = value;
				TimeLimitActivityIdHasVal = true;
			}
		}
		public bool TimeLimitActivityIdSpecified
		{
			get
			{
				var val = TimeLimitActivityId;
				return TimeLimitActivityIdHasVal;		
			}
		}
		/// <summary>
		/// Optional: an unassigned SelectIndex reads 0 with SelectIndexSpecified false, while an
		/// explicit SelectIndex = 0 reports true.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public int SelectIndex
		{
			get
			{
				return _SelectIndex;
			}
			set 
			{
				_SelectIndex = value;
				SelectIndexHasVal = true;
			}
		}
		public bool SelectIndexSpecified
		{
			get
			{
				var val = SelectIndex;
				return SelectIndexHasVal;		
			}
		}
		[ProtoMember(3, IsRequired = false)]
		public int BuyNum
		{
			get
			{
				return _BuyNum;
			}
			set 
			{
				_BuyNum = value;
				BuyNumHasVal = true;
			}
		}
		public bool BuyNumSpecified
		{
			get
			{
				var val = BuyNum;
				return BuyNumHasVal;		
			}
		}
		[ProtoMember(4, IsRequired = false)]
		public int ReqType
		{
			get
			{
				return _ReqType;
			}
			set 
			{
				_ReqType = value;
				ReqTypeHasVal = true;
			}
		}
		public bool ReqTypeSpecified
		{
			get
			{
				var val = ReqType;
				return ReqTypeHasVal;		
			}
		}
		private bool TimeLimitActivityIdHasVal = false;
		private bool SelectIndexHasVal = false;
		private bool BuyNumHasVal = false;
		private bool ReqTypeHasVal = false;
	}
}
