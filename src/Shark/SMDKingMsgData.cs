/*
 * Protobuf message holding a required 64-bit Guid, a required string Msgs, and a repeated list of
 * SMDKingMsgUnit entries that starts empty.
 */
using System;
using System.Collections.Generic;
namespace Shark
{
	[global::MessageAttribute((ushort)1974)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDKingMsgData
	{
		#region Val
		public long _Guid;
		public System.String _Msgs;
		#endregion
		

		#region Get/Set
		[global::ProtoBuf.ProtoMember((int)1, IsRequired = true)]
		public long Guid { get { return this._Guid; } set { this._Guid = value;GuidHasVal = true; } }
		bool GuidHasVal=false;
		public bool GuidSpecified { get { var t = this.Guid; return GuidHasVal; } }
		[global::ProtoBuf.ProtoMember((int)2, IsRequired = true)]
		public System.String Msgs { get { return this._Msgs; } set { this._Msgs = value;MsgsHasVal = true; } }
		bool MsgsHasVal=false;
		/// <summary>
		/// The string Msgs and the list KingMsgs are separate fields. This flag covers only Msgs
		/// and needs it to be non-null.
		/// </summary>
		public bool MsgsSpecified { get { var t = this.Msgs; return t != null && MsgsHasVal; } }
		/// <summary>
		/// Elements are nested SMDKingMsgUnit messages; an empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember((int)3, IsRequired = false,TypeName="Shark.SMDKingMsgUnit")]
		public List<global::Shark.SMDKingMsgUnit> KingMsgs = new List<global::Shark.SMDKingMsgUnit>();
		#endregion

	}
}
