/*
 * Holds a protobuf-net message tagged MessageAttribute(172): a list of SMDSkill entries at tag 1
 * and a required int MenPaiId at tag 2. The int is flag-tracked through its setter, while the list
 * is not.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Shark
{
	[MessageAttribute(172)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_RefreshSkillList
	{
			
		/// <summary>
		/// The list starts empty and non-null. The layout of each entry is set by the SMDSkill
		/// contract, not by this class.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"OwnSkills",TypeName = "Shark.SMDSkill")]
		public List<SMDSkill> OwnSkills = new List<SMDSkill>();

		public int _MenPaiId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"MenPaiId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int MenPaiId
		{
			get { return _MenPaiId; }
			set { _MenPaiId = value; this.MenPaiIdHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool MenPaiIdSpecified
		{
			get { {var pro = MenPaiId;} ; return MenPaiIdHasVal; }
		}
		private bool MenPaiIdHasVal =false;

        public GC_RefreshSkillList ()
		{
		}
	}
}
