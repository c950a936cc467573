//“请求掉落信息”封包的序列化反序列化
namespace Shark
{
	/// <summary>
	/// Message 805: AskType is required tag 1, while EquipGuid at tag 2 is optional, so
	/// EquipGuidSpecified stays false until a value is set through the property.
	/// </summary>
	[Message((ushort)805)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_DropNotice_Ask
	{
		public CG_DropNotice_Ask() {}
		public int _AskType;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int AskType
		{
			get { return _AskType; }
			set
			{
				_AskType = value;
				AskTypeHasVal = true;
			}
		}
		public bool AskTypeSpecified => (true == AskTypeHasVal);
		private bool AskTypeHasVal = false;
		public long _EquipGuid;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public long EquipGuid
		{
			get { return _EquipGuid; }
			set
			{
				_EquipGuid = value;
				EquipGuidHasVal = true;
			}
		}
		/// <summary>
		/// Plain flag test with no null check, since a long can't be null; once assigned, even the
		/// long default of 0 counts as set.
		/// </summary>
		public bool EquipGuidSpecified => EquipGuidHasVal;
		private bool EquipGuidHasVal = false;
	}
}
