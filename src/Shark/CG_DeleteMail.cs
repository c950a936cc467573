/*
 * Request message listing mail ids as repeated protobuf field 1; the list starts empty and has no
 * presence flag.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 删除邮件
	/// </summary>
	[MessageAttribute((ushort)315)]
	[global::ProtoBuf.ProtoContract]
	public  class CG_DeleteMail 
	{

		[global::ProtoBuf.ProtoMember(1, TypeName="Shark.long")]
		public List<long> MailGuid = new List<long>();
	}
}
