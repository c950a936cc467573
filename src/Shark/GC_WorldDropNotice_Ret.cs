/*
 * Defines reply message 809 with the same layout as GC_DropNotice_Ret: repeated DropItemNotice
 * lists, TopList at tag 1 and CommonList at tag 2, both empty on a fresh instance. Their elements
 * can carry the optional WorldServerType tag of DropItemNotice.
 */
using System.Collections.Generic;

//“世界掉落提示返回”封包的序列化反序列化
namespace Shark
{
	[Message((ushort)809)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_WorldDropNotice_Ret
	{
		public GC_WorldDropNotice_Ret() {}
		[global::ProtoBuf.ProtoMember(1, TypeName = ("Shark.DropItemNotice"), DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<DropItemNotice> TopList = new System.Collections.Generic.List<DropItemNotice>();
		
		[global::ProtoBuf.ProtoMember(2, TypeName = ("Shark.DropItemNotice"), DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<DropItemNotice> CommonList = new System.Collections.Generic.List<DropItemNotice>();
	}
}
