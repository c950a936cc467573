/*
 * Protobuf record of a 64-bit Guid plus integer Id and Level, all three marked required. Each
 * setter flags its field as assigned for the matching Specified property.
 */
namespace Shark
{
	[global::MessageAttribute((ushort)1966)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDJuHunDataUnit
	{
		#region Val
		public long _Guid;
		public int _Id;
		public int _Level;
		#endregion
		

		#region Get/Set
		/// <summary>
		/// IsRequired is written as the cast (bool)true here, which is the same constant as the
		/// plain true used in the other messages.
		/// </summary>
		[global::ProtoBuf.ProtoMember((int)1, IsRequired = (bool)true)]
		public long Guid { get { return this._Guid; } set { this._Guid = value;GuidHasVal = true; } }
		bool GuidHasVal=false;
		public bool GuidSpecified { get { var t = this.Guid; return GuidHasVal; } }
		[global::ProtoBuf.ProtoMember((int)2, IsRequired = (bool)true)]
		public int Id { get { return this._Id; } set { this._Id = value;IdHasVal = true; } }
		bool IdHasVal=false;
		public bool IdSpecified { get { var t = this.Id; return IdHasVal; } }
		[global::ProtoBuf.ProtoMember((int)3, IsRequired = (bool)true)]
		public int Level { get { return this._Level; } set { this._Level = value;LevelHasVal = true; } }
		bool LevelHasVal=false;
		public bool LevelSpecified { get { var t = this.Level; return LevelHasVal; } }
		#endregion

	}
}
