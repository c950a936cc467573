/*
 * Carries push-settings message 813: a required IsNoPush bool, optional StartTime and EndTime
 * ints, a repeated CommonTags list and a required Type. Each scalar keeps a private HasVal flag
 * that only its property setter raises. The matching Specified property reads that flag, so a
 * field counts as set even when it is given its default value.
 */
using System;
using System.Collections.Generic;

//“请求推送设置”封包的序列化反序列化
namespace Shark
{
	[Message((ushort)813)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_PushSet_Ask
	{
		public CG_PushSet_Ask() {}
		public bool _IsNoPush;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public bool IsNoPush
		{
			get { return _IsNoPush; }
			set
			{
				_IsNoPush = value;
				IsNoPushHasVal = true;
			}
		}
		public bool IsNoPushSpecified => (true == IsNoPushHasVal);
		private bool IsNoPushHasVal = false;
		public int _StartTime;
		
		/// <summary>
		/// Unlike GC_PushSet_Ret, StartTime and EndTime are optional here, so a request may carry
		/// only IsNoPush and Type.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int StartTime
		{
			get { return _StartTime; }
			set
			{
				_StartTime = value;
				StartTimeHasVal = true;
			}
		}
		public bool StartTimeSpecified => StartTimeHasVal;
		private bool StartTimeHasVal = false;
		public int _EndTime;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int EndTime
		{
			get { return _EndTime; }
			set
			{
				_EndTime = value;
				EndTimeHasVal = true;
			}
		}
		public bool EndTimeSpecified => EndTimeHasVal;
		private bool EndTimeHasVal = false;
		
		/// <summary>
		/// Repeated tag 4 starts as an empty list, so callers can add to it without a null check,
		/// and an empty list puts no elements on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, TypeName = ("Shark.int"), DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<int> CommonTags = new System.Collections.Generic.List<int>();
		public int _Type;
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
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
	}
}
