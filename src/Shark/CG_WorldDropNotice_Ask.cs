//“请求世界掉落信息”封包的序列化反序列化
namespace Shark
{
	/// <summary>
	/// Message 808 repeats the fields of CG_DropNotice_Ask at the same tags and adds
	/// WorldServerType as optional tag 3.
	/// </summary>
	[Message((ushort)808)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_WorldDropNotice_Ask
	{
		public CG_WorldDropNotice_Ask() {}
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
		/// <summary>
		/// Optional like WorldServerType: if it is left unset, EquipGuidSpecified stays false even
		/// though _EquipGuid reads 0.
		/// </summary>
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
		public bool EquipGuidSpecified => EquipGuidHasVal;
		private bool EquipGuidHasVal = false;
		/// <summary>
		/// Both optional flags start false, so a new instance with only AskType assigned reports
		/// AskTypeSpecified true and the other two false.
		/// </summary>
		public int _WorldServerType;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int WorldServerType
		{
			get { return _WorldServerType; }
			set
			{
				_WorldServerType = value;
				WorldServerTypeHasVal = true;
			}
		}
		public bool WorldServerTypeSpecified => WorldServerTypeHasVal;
		private bool WorldServerTypeHasVal = false;
	}
}
