//“VIP等级”封包的序列化反序列化
namespace Shark
{
	/// <summary>
	/// Message 802 wraps one required SMDVIPInfo object at tag 1.
	/// </summary>
	[Message((ushort)802)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_VipLevel
	{
		public GC_VipLevel() {}
		public SMDVIPInfo _VipInfo;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public SMDVIPInfo VipInfo
		{
			get { return _VipInfo; }
			set
			{
				_VipInfo = value;
				VipInfoHasVal = true;
			}
		}
		/// <summary>
		/// Needs a non-null VipInfo and a setter call; VipInfo = null leaves this false.
		/// </summary>
		public bool VipInfoSpecified => (VipInfo != null) && (true == VipInfoHasVal);
		private bool VipInfoHasVal = false;
	}
}
