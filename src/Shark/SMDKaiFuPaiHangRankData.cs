/*
 * Protobuf message pairing a repeated list of SMDRankUnit entries with a required integer, MyRank.
 */
using System.Collections.Generic;
namespace Shark
{
	[global::MessageAttribute((ushort)1980)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDKaiFuPaiHangRankData
	{
		#region Val
		public int _MyRank;
		#endregion
		

		#region Get/Set
		/// <summary>
		/// Created empty at construction, so callers can add to it without a null check.
		/// </summary>
		[global::ProtoBuf.ProtoMember((int)1, IsRequired = false,TypeName="Shark.SMDRankUnit")]
		public List<global::Shark.SMDRankUnit> RankList = new List<global::Shark.SMDRankUnit>();
		[global::ProtoBuf.ProtoMember((int)2, IsRequired = true)]
		public int MyRank { get { return this._MyRank; } set { this._MyRank = value;MyRankHasVal = true; } }
		bool MyRankHasVal=false;
		/// <summary>
		/// True only after MyRank has been set, even when it was set to 0.
		/// </summary>
		public bool MyRankSpecified { get { var t = this.MyRank; return MyRankHasVal; } }
		#endregion

	}
}
