//“获取轮回任务奖励返回”封包的序列化反序列化
namespace Shark
{
	/// <summary>
	/// Message 798 with two required ints, Reward at tag 1 and RoundConfigId at tag 2.
	/// </summary>
	[Message((ushort)798)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_GetRoundMissionReward_Ret
	{
		public GC_GetRoundMissionReward_Ret() {}
		public int _Reward;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Reward
		{
			get { return _Reward; }
			set
			{
				_Reward = value;
				RewardHasVal = true;
			}
		}
		/// <summary>
		/// Raised by any setter call and never cleared in this class, so after Reward = 0 this
		/// stays true.
		/// </summary>
		public bool RewardSpecified => (true == RewardHasVal);
		private bool RewardHasVal = false;
		/// <summary>
		/// Same pattern as _Reward: writing this field directly leaves RoundConfigIdSpecified
		/// false.
		/// </summary>
		public int _RoundConfigId;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int RoundConfigId
		{
			get { return _RoundConfigId; }
			set
			{
				_RoundConfigId = value;
				RoundConfigIdHasVal = true;
			}
		}
		public bool RoundConfigIdSpecified => (true == RoundConfigIdHasVal);
		private bool RoundConfigIdHasVal = false;
	}
}
