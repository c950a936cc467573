/*
 * Protobuf message with a required 64-bit UserGuid and two required integer counts, FlowerCount
 * and BombCount. Each property setter records that its field was assigned.
 */
namespace Shark
{
	[global::MessageAttribute((ushort)1976)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDMoBaiData
	{
		#region Val
		public long _UserGuid;
		/// <summary>
		/// The counts are plain signed ints that nothing here bounds; a negative value is stored as
		/// given.
		/// </summary>
		public int _FlowerCount;
		public int _BombCount;
		#endregion
		

		#region Get/Set
		[global::ProtoBuf.ProtoMember((int)1, IsRequired = true)]
		public long UserGuid { get { return this._UserGuid; } set { this._UserGuid = value;UserGuidHasVal = true; } }
		bool UserGuidHasVal=false;
		public bool UserGuidSpecified { get { var t = this.UserGuid; return UserGuidHasVal; } }
		[global::ProtoBuf.ProtoMember((int)2, IsRequired = true)]
		public int FlowerCount { get { return this._FlowerCount; } set { this._FlowerCount = value;FlowerCountHasVal = true; } }
		bool FlowerCountHasVal=false;
		/// <summary>
		/// Reflects assignment only: FlowerCount = 0 makes this true.
		/// </summary>
		public bool FlowerCountSpecified { get { var t = this.FlowerCount; return FlowerCountHasVal; } }
		[global::ProtoBuf.ProtoMember((int)3, IsRequired = true)]
		public int BombCount { get { return this._BombCount; } set { this._BombCount = value;BombCountHasVal = true; } }
		bool BombCountHasVal=false;
		public bool BombCountSpecified { get { var t = this.BombCount; return BombCountHasVal; } }
		#endregion

	}
}
