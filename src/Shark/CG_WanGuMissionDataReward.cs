/*
 * Request numbered 1470 carrying a single optional int, nMissionRewardId, flagged on assignment so
 * that nMissionRewardIdSpecified separates an explicit 0 from no value.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1470)]
[global::ProtoBuf.ProtoContract()]
public class CG_WanGuMissionDataReward
	{
		public   int _nMissionRewardId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int nMissionRewardId
		{
			get { return _nMissionRewardId; }
			set { _nMissionRewardId = value; nMissionRewardIdHasVal = true;}
		}
		public bool nMissionRewardIdSpecified { get { bool _x = nMissionRewardId != null; return _x && nMissionRewardIdHasVal; } }
		private   bool nMissionRewardIdHasVal = false;
}
}
