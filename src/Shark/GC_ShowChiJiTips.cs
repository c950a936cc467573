/*
 * Pairs a required string StrId with an optional int and an optional string, each tracked by a
 * flag that its setter raises.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1141)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_ShowChiJiTips
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public string StrId
		{
			get { return _StrId; }
			set{ _StrId = value; StrIdHasVal = true;}
		}
		public bool StrIdSpecified
		{
			// Requires both a prior set and a non-null value, so setting StrId to null leaves this
			// false.
			get { return StrId != null && StrIdHasVal; }
		}
		private bool StrIdHasVal = false;
		public string _StrId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int intParam
		{
			get { return _intParam; }
			set{ _intParam = value; intParamHasVal = true;}
		}
		public bool intParamSpecified
		{
			// Unlike the string members, this turns true on any set, zero included.
			get { return intParam != null && intParamHasVal; }
		}
		private bool intParamHasVal = false;
		public int _intParam;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public string StrParam
		{
			get { return _StrParam; }
			set{ _StrParam = value; StrParamHasVal = true;}
		}
		public bool StrParamSpecified
		{
			get { return StrParam != null && StrParamHasVal; }
		}
		private bool StrParamHasVal = false;
		public string _StrParam;
	}
}
