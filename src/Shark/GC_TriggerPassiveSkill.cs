//“触发被动技能”封包的序列化反序列化
namespace Shark
{
	/// <summary>
	/// Message 801 with one required int, SkillId, at tag 1; writing _SkillId directly leaves
	/// SkillIdSpecified false.
	/// </summary>
	[Message((ushort)801)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_TriggerPassiveSkill
	{
		public GC_TriggerPassiveSkill() {}
		public int _SkillId;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int SkillId
		{
			get { return _SkillId; }
			set
			{
				_SkillId = value;
				SkillIdHasVal = true;
			}
		}
		public bool SkillIdSpecified => (true == SkillIdHasVal);
		private bool SkillIdHasVal = false;
	}
}
