/*
 * Defines request message 799 with two required ints, Type at tag 1 and Index at tag 2. Each is
 * tracked by a setter-raised HasVal flag that its Specified property reads.
 */
using System;

//“神器认主请求”封包的序列化反序列化
namespace Shark
{
	[Message((ushort)799)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_ShenQiRenZhu_Ask
	{
		public CG_ShenQiRenZhu_Ask() {}
		/// <summary>
		/// Writing _Type or _Index directly leaves their flags false.
		/// </summary>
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
	}
}
