//“领取轮回任务奖励”封包的序列化反序列化
namespace Shark
{
	/// <summary>
	/// Message 797 with one required int at tag 1; MissionIdSpecified turns true on any setter
	/// call, including MissionId = 0.
	/// </summary>
	[Message((ushort)797)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_GetRoundMissionReward_Ask
	{
		public CG_GetRoundMissionReward_Ask() {}
		public int _MissionId;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int MissionId
		{
			get { return _MissionId; }
			set
			{
				_MissionId = value;
				MissionIdHasVal = true;
			}
		}
		public bool MissionIdSpecified => (true == MissionIdHasVal);
		private bool MissionIdHasVal = false;
	}
}
