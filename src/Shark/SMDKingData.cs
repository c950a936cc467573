/*
 * Container message with two repeated fields: SMDKingAvatarData entries under tag 1 and
 * SMDKingMsgData entries under tag 2, both created empty.
 */
using System.Collections.Generic;
namespace Shark
{
	[global::MessageAttribute((ushort)1972)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDKingData
	{
		#region Get/Set
		[global::ProtoBuf.ProtoMember((int)1, IsRequired = false,TypeName="Shark.SMDKingAvatarData")]
		public List<global::Shark.SMDKingAvatarData> KingAvatars = new List<global::Shark.SMDKingAvatarData>();
		/// <summary>
		/// The two lists are independent; nothing here keeps their counts or orders in step.
		/// </summary>
		[global::ProtoBuf.ProtoMember((int)2, IsRequired = false,TypeName="Shark.SMDKingMsgData")]
		public List<global::Shark.SMDKingMsgData> Msgs = new List<global::Shark.SMDKingMsgData>();
		#endregion

	}
}
