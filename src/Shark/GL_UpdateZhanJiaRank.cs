/*
 * Update numbered 1484 carrying eleven required fields about one character: guid, name,
 * ChangeJobId, MenPai, VipLvl, world, PassTime, FightPower, TowerLevel, a nested SMDFullUserData
 * and Jingjie. Each property pairs a public backing field with a private flag; the setter writes
 * both, and the Specified property reports the flag, adding a null check that matters for the two
 * strings and the nested object.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1484)]
[global::ProtoBuf.ProtoContract()]
public class GL_UpdateZhanJiaRank
	{
		/// <summary>
		/// Field 1; assigning _charguid directly skips the flag, so charguidSpecified stays false.
		/// </summary>
		public   long _charguid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long charguid
		{
			get { return _charguid; }
			set { _charguid = value; charguidHasVal = true;}
		}
		/// <summary>
		/// For a long the null test always holds, so charguid = 0 through the setter gives true,
		/// and an untouched instance gives false.
		/// </summary>
		public bool charguidSpecified { get { bool _x = charguid != null; return _x && charguidHasVal; } }
		private   bool charguidHasVal = false;
		public   string _char_name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string char_name
		{
			get { return _char_name; }
			set { _char_name = value; char_nameHasVal = true;}
		}
		/// <summary>
		/// A string needs both a setter call and a non-null value: char_name = null raises the
		/// flag, but this still returns false.
		/// </summary>
		public bool char_nameSpecified { get { bool _x = char_name != null; return _x && char_nameHasVal; } }
		private   bool char_nameHasVal = false;
		public   int _ChangeJobId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int ChangeJobId
		{
			get { return _ChangeJobId; }
			set { _ChangeJobId = value; ChangeJobIdHasVal = true;}
		}
		public bool ChangeJobIdSpecified { get { bool _x = ChangeJobId != null; return _x && ChangeJobIdHasVal; } }
		private   bool ChangeJobIdHasVal = false;
		public   int _MenPai;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int MenPai
		{
			get { return _MenPai; }
			set { _MenPai = value; MenPaiHasVal = true;}
		}
		public bool MenPaiSpecified { get { bool _x = MenPai != null; return _x && MenPaiHasVal; } }
		private   bool MenPaiHasVal = false;
		public   int _VipLvl;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int VipLvl
		{
			get { return _VipLvl; }
			set { _VipLvl = value; VipLvlHasVal = true;}
		}
		public bool VipLvlSpecified { get { bool _x = VipLvl != null; return _x && VipLvlHasVal; } }
		private   bool VipLvlHasVal = false;
		public   string _World;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public string World
		{
			get { return _World; }
			set { _World = value; WorldHasVal = true;}
		}
		public bool WorldSpecified { get { bool _x = World != null; return _x && WorldHasVal; } }
		private   bool WorldHasVal = false;
		/// <summary>
		/// PassTime and FightPower, fields 7 and 8, are the two longs besides charguid.
		/// </summary>
		public   long _PassTime;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public long PassTime
		{
			get { return _PassTime; }
			set { _PassTime = value; PassTimeHasVal = true;}
		}
		public bool PassTimeSpecified { get { bool _x = PassTime != null; return _x && PassTimeHasVal; } }
		private   bool PassTimeHasVal = false;
		public   long _FightPower;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true)]
		public long FightPower
		{
			get { return _FightPower; }
			set { _FightPower = value; FightPowerHasVal = true;}
		}
		public bool FightPowerSpecified { get { bool _x = FightPower != null; return _x && FightPowerHasVal; } }
		private   bool FightPowerHasVal = false;
		public   int _TowerLevel;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true)]
		public int TowerLevel
		{
			get { return _TowerLevel; }
			set { _TowerLevel = value; TowerLevelHasVal = true;}
		}
		public bool TowerLevelSpecified { get { bool _x = TowerLevel != null; return _x && TowerLevelHasVal; } }
		private   bool TowerLevelHasVal = false;
		/// <summary>
		/// Field 10 is a nested object; UserDataSpecified is true only once the setter has stored a
		/// non-null SMDFullUserData.
		/// </summary>
		public   SMDFullUserData _UserData;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true)]
		public SMDFullUserData UserData
		{
			get { return _UserData; }
			set { _UserData = value; UserDataHasVal = true;}
		}
		public bool UserDataSpecified { get { bool _x = UserData != null; return _x && UserDataHasVal; } }
		private   bool UserDataHasVal = false;
		/// <summary>
		/// Field 11 is the highest tag in this message; a new member given any tag from 1 to 11
		/// would clash with an existing one.
		/// </summary>
		public   int _Jingjie;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true)]
		public int Jingjie
		{
			get { return _Jingjie; }
			set { _Jingjie = value; JingjieHasVal = true;}
		}
		public bool JingjieSpecified { get { bool _x = Jingjie != null; return _x && JingjieHasVal; } }
		private   bool JingjieHasVal = false;
}
}
