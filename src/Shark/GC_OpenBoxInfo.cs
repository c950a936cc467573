/*
 * Defines message 794, which describes an opened box: a required BoxId, optional MoneyNum and
 * Type, and three repeated lists of award ids, counts and long guids. Scalars keep setter-raised
 * HasVal flags that their Specified properties read. The lists start empty and have no such flag.
 */
using System;
using System.Collections.Generic;

//“打开宝箱信息”封包的序列化反序列化
namespace Shark
{
	[Message((ushort)794)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_OpenBoxInfo
	{
		public GC_OpenBoxInfo() {}
		public int _BoxId;
		
		/// <summary>
		/// BoxId is declared first but uses tag 2, and AwardItemId uses tag 1; protobuf-net matches
		/// fields by tag, so declaration order has no effect on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int BoxId
		{
			get { return _BoxId; }
			set
			{
				_BoxId = value;
				BoxIdHasVal = true;
			}
		}
		public bool BoxIdSpecified => (true == BoxIdHasVal);
		private bool BoxIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(1, TypeName = ("Shark.int"), DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<int> AwardItemId = new System.Collections.Generic.List<int>();
		public long _MoneyNum;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public long MoneyNum
		{
			get { return _MoneyNum; }
			set
			{
				_MoneyNum = value;
				MoneyNumHasVal = true;
			}
		}
		public bool MoneyNumSpecified => MoneyNumHasVal;
		private bool MoneyNumHasVal = false;
		
		[global::ProtoBuf.ProtoMember(4, TypeName = ("Shark.int"), DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<int> AwardItemCount = new System.Collections.Generic.List<int>();
		public int _Type;
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Type
		{
			get { return _Type; }
			set
			{
				_Type = value;
				TypeHasVal = true;
			}
		}
		public bool TypeSpecified => TypeHasVal;
		private bool TypeHasVal = false;
		
		/// <summary>
		/// A third list, of longs; like AwardItemId and AwardItemCount, its length is not checked
		/// against the others.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, TypeName = ("Shark.long"), DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<long> AwardItemGuid = new System.Collections.Generic.List<long>();
	}
}
