/*
 * Defines reply message 800, which echoes Type and Index at the same tags 1 and 2 as
 * CG_ShenQiRenZhu_Ask and adds a required RetType at tag 3. Each of the three ints has a
 * setter-raised HasVal flag read by its Specified property; assigning the public _ fields directly
 * leaves those flags false.
 */
using System;

//“神器认主返回”封包的序列化反序列化
namespace Shark
{
	[Message((ushort)800)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_ShenQiRenZhu_Ret
	{
		public GC_ShenQiRenZhu_Ret() {}
		public int _Type;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Type
		{
			get { return _Type; }
			set
			{
				_Type = value;
				TypeHasVal = true;
			}
		}
		public bool TypeSpecified => (true == TypeHasVal);
		private bool TypeHasVal = false;
		public int _Index;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Index
		{
			get { return _Index; }
			set
			{
				_Index = value;
				IndexHasVal = true;
			}
		}
		public bool IndexSpecified => (true == IndexHasVal);
		private bool IndexHasVal = false;
		public int _RetType;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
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
	}
}
