/*
 * Defines message 1314 with one optional nested SMDKaiFuPaiHangRankData at field 1; RankSpecified
 * is true only after assignment and only while Rank is non-null.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1314)]
	[global::ProtoBuf.ProtoContract]
	public class GC_GetCardRank
	{
		private bool RankHasVal = false;

		public SMDKaiFuPaiHangRankData _Rank;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public SMDKaiFuPaiHangRankData Rank
		{
			get
			{
				return _Rank;
			}
			set
			{
				_Rank = value;
				RankHasVal = true;
			}
		}

		public bool RankSpecified
		{
			get
			{
				if (Rank != null)
				{
					return RankHasVal;
				}
				return false;
			}
		}
	}
}
