/*
 * Request message listing mail ids as repeated protobuf field 1; the list is created empty, so it
 * is not null on a new instance.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 提取邮件附件 
	/// </summary>
	[MessageAttribute((ushort)313)]
	[global::ProtoBuf.ProtoContract]
	public  class CG_GetMailAttachment 
	{

		[global::ProtoBuf.ProtoMember(1, TypeName="Shark.long")]
		public List<long> MailGuid = new List<long>();
	}
}
