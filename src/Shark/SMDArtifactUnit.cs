/*
 * Holds one artifact's Id, Level, Score, Rank and Exp as protobuf fields. Each property setter
 * also raises a private flag, and the matching Specified property reports that flag, so it tells
 * whether a value was ever assigned.
 */
namespace Shark
{
	[global::MessageAttribute((ushort)1968)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDArtifactUnit
	{
		#region Val
		/// <summary>
		/// Writing these public backing fields directly skips the setters, so the matching
		/// Specified property stays false.
		/// </summary>
		public int _Id;
		public int _Level;
		public int _Score;
		public int _Rank;
		public long _Exp;
		#endregion
		

		#region Get/Set
		/// <summary>
		/// Id and Level are marked required, while Score, Rank and Exp are optional.
		/// </summary>
		[global::ProtoBuf.ProtoMember((int)1, IsRequired = true)]
		public int Id { get { return this._Id; } set { this._Id = value;IdHasVal = true; } }
		bool IdHasVal=false;
		/// <summary>
		/// Reports assignment, not value: after Id = 0 this returns true, while an untouched
		/// instance returns false.
		/// </summary>
		public bool IdSpecified { get { var t = this.Id; return IdHasVal; } }
		[global::ProtoBuf.ProtoMember((int)2, IsRequired = true)]
		public int Level { get { return this._Level; } set { this._Level = value;LevelHasVal = true; } }
		bool LevelHasVal=false;
		public bool LevelSpecified { get { var t = this.Level; return LevelHasVal; } }
		[global::ProtoBuf.ProtoMember((int)3, IsRequired = false)]
		public int Score { get { return this._Score; } set { this._Score = value;ScoreHasVal = true; } }
		bool ScoreHasVal=false;
		public bool ScoreSpecified { get { var t = this.Score; return ScoreHasVal; } }
		[global::ProtoBuf.ProtoMember((int)4, IsRequired = false)]
		public int Rank { get { return this._Rank; } set { this._Rank = value;RankHasVal = true; } }
		bool RankHasVal=false;
		public bool RankSpecified { get { var t = this.Rank; return RankHasVal; } }
		[global::ProtoBuf.ProtoMember((int)5, IsRequired = false)]
		public long Exp { get { return this._Exp; } set { this._Exp = value;ExpHasVal = true; } }
		bool ExpHasVal=false;
		public bool ExpSpecified { get { var t = this.Exp; return ExpHasVal; } }
		#endregion

	}
}
