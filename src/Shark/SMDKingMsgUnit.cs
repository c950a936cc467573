/*
 * Protobuf record of one message entry: a required integer VIPLvl plus required UserName and
 * Message strings. Each setter flags its field as assigned.
 */
namespace Shark
{
	[global::MessageAttribute((ushort)1975)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDKingMsgUnit
	{
		#region Val
		public int _VIPLvl;
		/// <summary>
		/// Both strings start null, so UserNameSpecified and MessageSpecified stay false until a
		/// non-null value is set through the property.
		/// </summary>
		public System.String _UserName;
		public System.String _Message;
		#endregion
		

		#region Get/Set
		[global::ProtoBuf.ProtoMember((int)1, IsRequired = true)]
		public int VIPLvl { get { return this._VIPLvl; } set { this._VIPLvl = value;VIPLvlHasVal = true; } }
		bool VIPLvlHasVal=false;
		/// <summary>
		/// Returns true after any assignment, including VIPLvl = 0.
		/// </summary>
		public bool VIPLvlSpecified { get { var t = this.VIPLvl; return VIPLvlHasVal; } }
		[global::ProtoBuf.ProtoMember((int)2, IsRequired = true)]
		public System.String UserName { get { return this._UserName; } set { this._UserName = value;UserNameHasVal = true; } }
		bool UserNameHasVal=false;
		public bool UserNameSpecified { get { var t = this.UserName; return t != null && UserNameHasVal; } }
		[global::ProtoBuf.ProtoMember((int)3, IsRequired = true)]
		public System.String Message { get { return this._Message; } set { this._Message = value;MessageHasVal = true; } }
		bool MessageHasVal=false;
		public bool MessageSpecified { get { var t = this.Message; return t != null && MessageHasVal; } }
		#endregion

	}
}
