/*
 * Protobuf record pairing a required integer Id with a required integer Level, used as the element
 * type of SMDTianFuData.TianFuUnitList.
 */
namespace Shark
{
	[global::MessageAttribute((ushort)1979)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDTianFuUnit
	{
		#region Val
		public int _Id;
		public int _Level;
		#endregion
		

		#region Get/Set
		[global::ProtoBuf.ProtoMember((int)1, IsRequired = true)]
		public int Id { get { return this._Id; } set { this._Id = value;IdHasVal = true; } }
		bool IdHasVal=false;
		/// <summary>
		/// Reports whether Id was ever set through the property, not whether it is nonzero.
		/// </summary>
		public bool IdSpecified { get { var t = this.Id; return IdHasVal; } }
		[global::ProtoBuf.ProtoMember((int)2, IsRequired = true)]
		public int Level { get { return this._Level; } set { this._Level = value;LevelHasVal = true; } }
		bool LevelHasVal=false;
		public bool LevelSpecified { get { var t = this.Level; return LevelHasVal; } }
		#endregion

	}
}
