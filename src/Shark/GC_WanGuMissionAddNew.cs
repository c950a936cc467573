/*
 * Message numbered 1472 with two optional ints, nMissionRewardId as field 1 and nProgress as field
 * 2, each flagged on its own when set.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1472)]
[global::ProtoBuf.ProtoContract()]
public class GC_WanGuMissionAddNew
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
		public   int _nProgress;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int nProgress
		{
			get { return _nProgress; }
			set { _nProgress = value; nProgressHasVal = true;}
		}
		/// <summary>
		/// A message that sets only nMissionRewardId reports nProgressSpecified as false, since the
		/// flag starts false.
		/// </summary>
		public bool nProgressSpecified { get { bool _x = nProgress != null; return _x && nProgressHasVal; } }
		private   bool nProgressHasVal = false;
}
}
