/*
 * Defines reply message 806 as two repeated DropItemNotice lists, TopList at tag 1 and CommonList
 * at tag 2. Each list starts empty, and each element is encoded with the DropItemNotice contract
 * and its required fields.
 */
using System.Collections.Generic;

//“掉落提示返回”封包的序列化反序列化
namespace Shark
{
	[Message((ushort)806)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_DropNotice_Ret
	{
		public GC_DropNotice_Ret() {}
		[global::ProtoBuf.ProtoMember(1, TypeName = ("Shark.DropItemNotice"), DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<DropItemNotice> TopList = new System.Collections.Generic.List<DropItemNotice>();
		
		[global::ProtoBuf.ProtoMember(2, TypeName = ("Shark.DropItemNotice"), DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<DropItemNotice> CommonList = new System.Collections.Generic.List<DropItemNotice>();
	}
}
