//“额外称号飘屏”封包的序列化反序列化
namespace Shark
{
	/// <summary>
	/// Message 803 has both fields optional, so a fresh instance reports lSenderGuidSpecified and
	/// nExtraTitleIdSpecified false, and setting lSenderGuid alone leaves nExtraTitleIdSpecified
	/// false.
	/// </summary>
	[Message((ushort)803)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_ExtraTitleBroadCast
	{
		public GC_ExtraTitleBroadCast() {}
		public long _lSenderGuid;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public long lSenderGuid
		{
			get { return _lSenderGuid; }
			set
			{
				_lSenderGuid = value;
				lSenderGuidHasVal = true;
			}
		}
		/// <summary>
		/// Bare flag test with no null check, as a long can't be null; once raised, the flag stays
		/// set, since nothing in the class clears it.
		/// </summary>
		public bool lSenderGuidSpecified => lSenderGuidHasVal;
		private bool lSenderGuidHasVal = false;
		public int _nExtraTitleId;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int nExtraTitleId
		{
			get { return _nExtraTitleId; }
			set
			{
				_nExtraTitleId = value;
				nExtraTitleIdHasVal = true;
			}
		}
		public bool nExtraTitleIdSpecified => nExtraTitleIdHasVal;
		private bool nExtraTitleIdHasVal = false;
	}
}
