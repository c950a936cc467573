/*
 * Defines request message 1296 with one required int, BossId at field 1; assigning BossId, even to
 * zero, sets BossIdHasVal, which BossIdSpecified returns.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1296)]
	[global::ProtoBuf.ProtoContract]
	public class CG_BossFirstKillLike_Ask
	{
		private bool BossIdHasVal = false;

		public int _BossId;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int BossId
		{
			get
			{
				return _BossId;
			}
			set
			{
				_BossId = value;
				BossIdHasVal = true;
			}
		}

		public bool BossIdSpecified
		{
			get
			{
				_ = BossId;
				return BossIdHasVal;
			}
		}
	}
}
