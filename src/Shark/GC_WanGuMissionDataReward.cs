/*
 * Message numbered 1471 pairing a required int nRetType, field 1, with an optional
 * nMissionRewardId, field 2.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1471)]
[global::ProtoBuf.ProtoContract()]
public class GC_WanGuMissionDataReward
	{
		public   int _nRetType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int nRetType
		{
			get { return _nRetType; }
			set { _nRetType = value; nRetTypeHasVal = true;}
		}
		/// <summary>
		/// nRetType starts at 0 with its flag false; only after a setter call does
		/// nRetTypeSpecified turn true.
		/// </summary>
		public bool nRetTypeSpecified { get { bool _x = nRetType != null; return _x && nRetTypeHasVal; } }
		private   bool nRetTypeHasVal = false;
		public   int _nMissionRewardId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int nMissionRewardId
		{
			get { return _nMissionRewardId; }
			set { _nMissionRewardId = value; nMissionRewardIdHasVal = true;}
		}
		public bool nMissionRewardIdSpecified { get { bool _x = nMissionRewardId != null; return _x && nMissionRewardIdHasVal; } }
		private   bool nMissionRewardIdHasVal = false;
}
}
