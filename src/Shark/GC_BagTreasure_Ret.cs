/*
 * Defines reply message 818: a required RetType at tag 1 followed by two repeated int lists,
 * ItemId and ItemCount. Both lists start empty, and nothing in the class ties their lengths or
 * order together.
 */
using System.Collections.Generic;

//“背包探宝返回”封包的序列化反序列化
namespace Shark
{
	[Message((ushort)818)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_BagTreasure_Ret
	{
		public GC_BagTreasure_Ret() {}
		public int _RetType;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int RetType
		{
			get { return _RetType; }
			set
			{
				_RetType = value;
				RetTypeHasVal = true;
			}
		}
		public bool RetTypeSpecified => (true == RetTypeHasVal);
		private bool RetTypeHasVal = false;
		
		[global::ProtoBuf.ProtoMember(2, TypeName = ("Shark.int"), DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<int> ItemId = new System.Collections.Generic.List<int>();
		
		[global::ProtoBuf.ProtoMember(3, TypeName = ("Shark.int"), DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<int> ItemCount = new System.Collections.Generic.List<int>();
	}
}
