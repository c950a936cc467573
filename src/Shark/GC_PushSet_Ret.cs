/*
 * Defines reply message 814 with the same first four tags as CG_PushSet_Ask but no Type field, and
 * with StartTime and EndTime required instead of optional. All three scalars are required, so
 * their Specified properties only report whether the setter ran.
 */
using System.Collections.Generic;

//“推送设置返回”封包的序列化反序列化
namespace Shark
{
	[Message((ushort)814)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_PushSet_Ret
	{
		public GC_PushSet_Ret() {}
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
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int StartTime
		{
			get { return _StartTime; }
			set
			{
				_StartTime = value;
				StartTimeHasVal = true;
			}
		}
		public bool StartTimeSpecified => (true == StartTimeHasVal);
		private bool StartTimeHasVal = false;
		public int _EndTime;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int EndTime
		{
			get { return _EndTime; }
			set
			{
				_EndTime = value;
				EndTimeHasVal = true;
			}
		}
		public bool EndTimeSpecified => (true == EndTimeHasVal);
		private bool EndTimeHasVal = false;
		
		/// <summary>
		/// Repeated tag 4, empty on a fresh instance; an empty list writes nothing, so a reply with
		/// no tags decodes back to an empty list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, TypeName = ("Shark.int"), DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<int> CommonTags = new System.Collections.Generic.List<int>();
	}
}
