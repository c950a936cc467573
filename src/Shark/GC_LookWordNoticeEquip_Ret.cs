//“查看世界消息记录”封包的序列化反序列化
namespace Shark
{
	/// <summary>
	/// Message 810 has the same shape as GC_LookNoticeEquip_Ret: one required ChatShowEquip at tag
	/// 1.
	/// </summary>
	[Message((ushort)810)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_LookWordNoticeEquip_Ret
	{
		public GC_LookWordNoticeEquip_Ret() {}
		public ChatShowEquip _Equip;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ChatShowEquip Equip
		{
			get { return _Equip; }
			set
			{
				_Equip = value;
				EquipHasVal = true;
			}
		}
		/// <summary>
		/// False until a non-null ChatShowEquip is assigned through the property.
		/// </summary>
		public bool EquipSpecified => (Equip != null) && (true == EquipHasVal);
		private bool EquipHasVal = false;
	}
}
