/*
 * Protobuf record of one suit stone: a required ItemId and Level pair, with setters that flag each
 * field as assigned.
 */
namespace Shark
{
	[global::MessageAttribute((ushort)1970)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDSuitStone
	{
		#region Val
		public int _ItemId;
		public int _Level;
		#endregion
		

		#region Get/Set
		[global::ProtoBuf.ProtoMember((int)1, IsRequired = true)]
		public int ItemId { get { return this._ItemId; } set { this._ItemId = value;ItemIdHasVal = true; } }
		bool ItemIdHasVal=false;
		/// <summary>
		/// True after any assignment to ItemId, including 0; writing _ItemId directly leaves it
		/// false.
		/// </summary>
		public bool ItemIdSpecified { get { var t = this.ItemId; return ItemIdHasVal; } }
		[global::ProtoBuf.ProtoMember((int)2, IsRequired = true)]
		public int Level { get { return this._Level; } set { this._Level = value;LevelHasVal = true; } }
		bool LevelHasVal=false;
		public bool LevelSpecified { get { var t = this.Level; return LevelHasVal; } }
		#endregion

	}
}
