/*
 * Holds one flat protobuf-net message of 76 numbered members. Each member is a property whose
 * setter stores into a public backing field and raises a private flag, plus a companion XSpecified
 * property that reports that flag. protobuf-net's Specified naming pattern consults those
 * companions. The flags start false, only the property setters raise them, and nothing in the
 * class lowers them again. Because ProtoMember sits on the properties, decoding through
 * protobuf-net also runs the setters and marks each decoded member. Every member repeats the same
 * property, backing field, Specified and flag shape, so a change to one usually has to be mirrored
 * across the rest.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// Tags the class with the number 1827 through a Message attribute, and with ProtoContract for
	/// protobuf-net. Under ProtoContract only members carrying ProtoMember reach the wire, so the
	/// backing fields, flags and Specified properties are not serialized themselves.
	/// </summary>
	[Message(1827)]
	[ProtoContract]
	public class SMDBaseData
	{
		/// <summary>
		/// Tag 1 identifies this member on the wire. The tags here run from 1 to 76 with no gaps or
		/// repeats. Renumbering or reusing a tag would make data written earlier decode into the
		/// wrong member.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public long CharGuid {
			get{return _CharGuid;}
			set{_CharGuid = value;CharGuidHasVal = true;}
		}
		/// <summary>
		/// Writing this public field directly skips the setter, so CharGuidHasVal stays false. For
		/// example, obj._CharGuid = 7 leaves CharGuidSpecified false, while obj.CharGuid = 7 makes
		/// it true.
		/// </summary>
		public long _CharGuid; 
		/// <summary>
		/// Comparing a non-nullable long with null lifts it to a nullable that always has a value,
		/// so the comparison is always true and the result reduces to CharGuidHasVal. The same
		/// holds for every int, long, float and bool member below.
		/// </summary>
		public bool CharGuidSpecified{
			get{return CharGuidHasVal && CharGuid != null;}
		}
		/// <summary>
		/// Starts false on each new instance. Only the CharGuid setter changes it, and nothing in
		/// the class sets it back to false.
		/// </summary>
		private bool CharGuidHasVal = false;  

		[ProtoMember(2, IsRequired = true)]
		public string Account {
			get{return _Account;}
			set{_Account = value;AccountHasVal = true;}
		}
		/// <summary>
		/// Stays null until assigned, so on a new instance Account reads null and AccountSpecified
		/// reads false.
		/// </summary>
		public string _Account; 
		/// <summary>
		/// For string members the null test matters. After Account = "abc" both the flag and
		/// AccountSpecified are true. After a later Account = null, the flag stays true but
		/// AccountSpecified turns false, because only a null value is excluded.
		/// </summary>
		public bool AccountSpecified{
			get{return AccountHasVal && Account != null;}
		}
		private bool AccountHasVal = false;  

		[ProtoMember(3, IsRequired = true)]
		public string Name {
			get{return _Name;}
			set{_Name = value;NameHasVal = true;}
		}
		public string _Name; 
		public bool NameSpecified{
			get{return NameHasVal && Name != null;}
		}
		private bool NameHasVal = false;  

		[ProtoMember(4, IsRequired = true)]
		public int Level {
			get{return _Level;}
			// As with every numeric member, _Level starts at 0, and Level = 0 still flips
			// LevelSpecified to true. This lets a set-but-zero value be told apart from one never
			// assigned.
			set{_Level = value;LevelHasVal = true;}
		}
		public int _Level; 
		public bool LevelSpecified{
			get{return LevelHasVal && Level != null;}
		}
		private bool LevelHasVal = false;  

		[ProtoMember(5, IsRequired = true)]
		public int YuanBao {
			get{return _YuanBao;}
			set{_YuanBao = value;YuanBaoHasVal = true;}
		}
		public int _YuanBao; 
		public bool YuanBaoSpecified{
			get{return YuanBaoHasVal && YuanBao != null;}
		}
		private bool YuanBaoHasVal = false;  

		[ProtoMember(6, IsRequired = true)]
		public long Money {
			get{return _Money;}
			set{_Money = value;MoneyHasVal = true;}
		}
		public long _Money; 
		public bool MoneySpecified{
			get{return MoneyHasVal && Money != null;}
		}
		private bool MoneyHasVal = false;  

		[ProtoMember(7, IsRequired = true)]
		public long BindMoney {
			get{return _BindMoney;}
			set{_BindMoney = value;BindMoneyHasVal = true;}
		}
		public long _BindMoney; 
		public bool BindMoneySpecified{
			get{return BindMoneyHasVal && BindMoney != null;}
		}
		private bool BindMoneyHasVal = false;  

		[ProtoMember(8, IsRequired = true)]
		public long Exp {
			get{return _Exp;}
			set{_Exp = value;ExpHasVal = true;}
		}
		public long _Exp; 
		public bool ExpSpecified{
			get{return ExpHasVal && Exp != null;}
		}
		private bool ExpHasVal = false;  

		[ProtoMember(9, IsRequired = true)]
		public long Hp {
			get{return _Hp;}
			set{_Hp = value;HpHasVal = true;}
		}
		public long _Hp; 
		public bool HpSpecified{
			get{return HpHasVal && Hp != null;}
		}
		private bool HpHasVal = false;  

		[ProtoMember(10, IsRequired = true)]
		public int Ap {
			get{return _Ap;}
			set{_Ap = value;ApHasVal = true;}
		}
		public int _Ap; 
		public bool ApSpecified{
			get{return ApHasVal && Ap != null;}
		}
		private bool ApHasVal = false;  

		[ProtoMember(11, IsRequired = true)]
		public int BagSizeYBUnlocked {
			get{return _BagSizeYBUnlocked;}
			set{_BagSizeYBUnlocked = value;BagSizeYBUnlockedHasVal = true;}
		}
		public int _BagSizeYBUnlocked; 
		public bool BagSizeYBUnlockedSpecified{
			get{return BagSizeYBUnlockedHasVal && BagSizeYBUnlocked != null;}
		}
		private bool BagSizeYBUnlockedHasVal = false;  

		[ProtoMember(12, IsRequired = true)]
		public int BagSizeItemUnlocked {
			get{return _BagSizeItemUnlocked;}
			set{_BagSizeItemUnlocked = value;BagSizeItemUnlockedHasVal = true;}
		}
		public int _BagSizeItemUnlocked; 
		public bool BagSizeItemUnlockedSpecified{
			get{return BagSizeItemUnlockedHasVal && BagSizeItemUnlocked != null;}
		}
		private bool BagSizeItemUnlockedHasVal = false;  

		[ProtoMember(13, IsRequired = true)]
		public int OffLineExp {
			get{return _OffLineExp;}
			set{_OffLineExp = value;OffLineExpHasVal = true;}
		}
		public int _OffLineExp; 
		public bool OffLineExpSpecified{
			// OffLineExp returns 0 both on a fresh instance and after an explicit zero is
			// assigned. OffLineExpSpecified is what separates the two cases: false for the first,
			// true for the second.
			get{return OffLineExpHasVal && OffLineExp != null;}
		}
		private bool OffLineExpHasVal = false;  

		[ProtoMember(14, IsRequired = true)]
		public int MenPai {
			get{return _MenPai;}
			set{_MenPai = value;MenPaiHasVal = true;}
		}
		public int _MenPai; 
		public bool MenPaiSpecified{
			get{return MenPaiHasVal && MenPai != null;}
		}
		private bool MenPaiHasVal = false;  

		[ProtoMember(15, IsRequired = true)]
		public int SceneClassId {
			get{return _SceneClassId;}
			set{_SceneClassId = value;SceneClassIdHasVal = true;}
		}
		public int _SceneClassId; 
		public bool SceneClassIdSpecified{
			get{return SceneClassIdHasVal && SceneClassId != null;}
		}
		private bool SceneClassIdHasVal = false;  

		[ProtoMember(16, IsRequired = true)]
		public int SceneInstId {
			get{return _SceneInstId;}
			set{_SceneInstId = value;SceneInstIdHasVal = true;}
		}
		public int _SceneInstId; 
		public bool SceneInstIdSpecified{
			get{return SceneInstIdHasVal && SceneInstId != null;}
		}
		private bool SceneInstIdHasVal = false;  

		[ProtoMember(17, IsRequired = true)]
		public int BianShenId {
			get{return _BianShenId;}
			set{_BianShenId = value;BianShenIdHasVal = true;}
		}
		public int _BianShenId; 
		public bool BianShenIdSpecified{
			get{return BianShenIdHasVal && BianShenId != null;}
		}
		private bool BianShenIdHasVal = false;  

		[ProtoMember(18, IsRequired = true)]
		public int BianShenLeftTime {
			get{return _BianShenLeftTime;}
			set{_BianShenLeftTime = value;BianShenLeftTimeHasVal = true;}
		}
		public int _BianShenLeftTime; 
		public bool BianShenLeftTimeSpecified{
			get{return BianShenLeftTimeHasVal && BianShenLeftTime != null;}
		}
		private bool BianShenLeftTimeHasVal = false;  

		[ProtoMember(19, IsRequired = true)]
		public int CuiTiLvl {
			get{return _CuiTiLvl;}
			set{_CuiTiLvl = value;CuiTiLvlHasVal = true;}
		}
		public int _CuiTiLvl; 
		public bool CuiTiLvlSpecified{
			get{return CuiTiLvlHasVal && CuiTiLvl != null;}
		}
		private bool CuiTiLvlHasVal = false;  

		[ProtoMember(20, IsRequired = true)]
		public int CuiTiExp {
			get{return _CuiTiExp;}
			set{_CuiTiExp = value;CuiTiExpHasVal = true;}
		}
		public int _CuiTiExp; 
		public bool CuiTiExpSpecified{
			get{return CuiTiExpHasVal && CuiTiExp != null;}
		}
		private bool CuiTiExpHasVal = false;  

		[ProtoMember(21, IsRequired = true)]
		public int Sense {
			get{return _Sense;}
			set{_Sense = value;SenseHasVal = true;}
		}
		public int _Sense; 
		public bool SenseSpecified{
			get{return SenseHasVal && Sense != null;}
		}
		private bool SenseHasVal = false;  

		[ProtoMember(22, IsRequired = true)]
		public int WingBigLvl {
			get{return _WingBigLvl;}
			set{_WingBigLvl = value;WingBigLvlHasVal = true;}
		}
		public int _WingBigLvl; 
		public bool WingBigLvlSpecified{
			get{return WingBigLvlHasVal && WingBigLvl != null;}
		}
		private bool WingBigLvlHasVal = false;  

		[ProtoMember(23, IsRequired = true)]
		public int WingSmallLvl {
			get{return _WingSmallLvl;}
			set{_WingSmallLvl = value;WingSmallLvlHasVal = true;}
		}
		public int _WingSmallLvl; 
		public bool WingSmallLvlSpecified{
			get{return WingSmallLvlHasVal && WingSmallLvl != null;}
		}
		private bool WingSmallLvlHasVal = false;  

		[ProtoMember(24, IsRequired = true)]
		public int WingExp {
			get{return _WingExp;}
			set{_WingExp = value;WingExpHasVal = true;}
		}
		public int _WingExp; 
		public bool WingExpSpecified{
			get{return WingExpHasVal && WingExp != null;}
		}
		private bool WingExpHasVal = false;  

		[ProtoMember(25, IsRequired = true)]
		public int WingId {
			get{return _WingId;}
			set{_WingId = value;WingIdHasVal = true;}
		}
		public int _WingId; 
		public bool WingIdSpecified{
			get{return WingIdHasVal && WingId != null;}
		}
		private bool WingIdHasVal = false;  

		[ProtoMember(26, IsRequired = true)]
		public int TattooLvl {
			get{return _TattooLvl;}
			set{_TattooLvl = value;TattooLvlHasVal = true;}
		}
		public int _TattooLvl; 
		public bool TattooLvlSpecified{
			get{return TattooLvlHasVal && TattooLvl != null;}
		}
		private bool TattooLvlHasVal = false;  

		[ProtoMember(27, IsRequired = true)]
		public float ScenePosX {
			get{return _ScenePosX;}
			set{_ScenePosX = value;ScenePosXHasVal = true;}
		}
		public float _ScenePosX; 
		public bool ScenePosXSpecified{
			get{return ScenePosXHasVal && ScenePosX != null;}
		}
		private bool ScenePosXHasVal = false;  

		[ProtoMember(28, IsRequired = true)]
		public float ScenePosY {
			get{return _ScenePosY;}
			set{_ScenePosY = value;ScenePosYHasVal = true;}
		}
		public float _ScenePosY; 
		public bool ScenePosYSpecified{
			get{return ScenePosYHasVal && ScenePosY != null;}
		}
		private bool ScenePosYHasVal = false;  

		[ProtoMember(29, IsRequired = true)]
		public float ScenePosZ {
			get{return _ScenePosZ;}
			set{_ScenePosZ = value;ScenePosZHasVal = true;}
		}
		public float _ScenePosZ; 
		public bool ScenePosZSpecified{
			get{return ScenePosZHasVal && ScenePosZ != null;}
		}
		private bool ScenePosZHasVal = false;  

		/// <summary>
		/// These members keep the m_ prefix in the property and, with an extra leading underscore,
		/// in the backing field and flag. protobuf-net matches members by tag 30 rather than by
		/// name. Renaming the property without renaming m_RealmBigLevelSpecified in step would
		/// break the Specified name pairing, though the wire tag would be unaffected.
		/// </summary>
		[ProtoMember(30, IsRequired = true)]
		public int m_RealmBigLevel {
			get{return _m_RealmBigLevel;}
			set{_m_RealmBigLevel = value;m_RealmBigLevelHasVal = true;}
		}
		public int _m_RealmBigLevel; 
		public bool m_RealmBigLevelSpecified{
			get{return m_RealmBigLevelHasVal && m_RealmBigLevel != null;}
		}
		private bool m_RealmBigLevelHasVal = false;  

		[ProtoMember(31, IsRequired = true)]
		public int m_RealmSmallLevel {
			get{return _m_RealmSmallLevel;}
			set{_m_RealmSmallLevel = value;m_RealmSmallLevelHasVal = true;}
		}
		public int _m_RealmSmallLevel; 
		public bool m_RealmSmallLevelSpecified{
			get{return m_RealmSmallLevelHasVal && m_RealmSmallLevel != null;}
		}
		private bool m_RealmSmallLevelHasVal = false;  

		[ProtoMember(32, IsRequired = true)]
		public int m_RealmExp {
			get{return _m_RealmExp;}
			set{_m_RealmExp = value;m_RealmExpHasVal = true;}
		}
		public int _m_RealmExp; 
		public bool m_RealmExpSpecified{
			get{return m_RealmExpHasVal && m_RealmExp != null;}
		}
		private bool m_RealmExpHasVal = false;  

		[ProtoMember(33, IsRequired = true)]
		public int LastSceneClassId {
			get{return _LastSceneClassId;}
			set{_LastSceneClassId = value;LastSceneClassIdHasVal = true;}
		}
		public int _LastSceneClassId; 
		public bool LastSceneClassIdSpecified{
			get{return LastSceneClassIdHasVal && LastSceneClassId != null;}
		}
		private bool LastSceneClassIdHasVal = false;  

		[ProtoMember(34, IsRequired = true)]
		public int LastSceneInstId {
			get{return _LastSceneInstId;}
			set{_LastSceneInstId = value;LastSceneInstIdHasVal = true;}
		}
		public int _LastSceneInstId; 
		public bool LastSceneInstIdSpecified{
			get{return LastSceneInstIdHasVal && LastSceneInstId != null;}
		}
		private bool LastSceneInstIdHasVal = false;  

		[ProtoMember(35, IsRequired = true)]
		public float LastScenePosX {
			get{return _LastScenePosX;}
			set{_LastScenePosX = value;LastScenePosXHasVal = true;}
		}
		public float _LastScenePosX; 
		public bool LastScenePosXSpecified{
			get{return LastScenePosXHasVal && LastScenePosX != null;}
		}
		private bool LastScenePosXHasVal = false;  

		[ProtoMember(36, IsRequired = true)]
		public float LastScenePosY {
			get{return _LastScenePosY;}
			set{_LastScenePosY = value;LastScenePosYHasVal = true;}
		}
		public float _LastScenePosY; 
		public bool LastScenePosYSpecified{
			get{return LastScenePosYHasVal && LastScenePosY != null;}
		}
		private bool LastScenePosYHasVal = false;  

		[ProtoMember(37, IsRequired = true)]
		public float LastScenePosZ {
			get{return _LastScenePosZ;}
			set{_LastScenePosZ = value;LastScenePosZHasVal = true;}
		}
		public float _LastScenePosZ; 
		public bool LastScenePosZSpecified{
			get{return LastScenePosZHasVal && LastScenePosZ != null;}
		}
		private bool LastScenePosZHasVal = false;  

		[ProtoMember(38, IsRequired = true)]
		public bool IsFlyState {
			get{return _IsFlyState;}
			set{_IsFlyState = value;IsFlyStateHasVal = true;}
		}
		public bool _IsFlyState; 
		public bool IsFlyStateSpecified{
			get{return IsFlyStateHasVal && IsFlyState != null;}
		}
		private bool IsFlyStateHasVal = false;  

		[ProtoMember(39, IsRequired = true)]
		public bool IsFlyStateLastScene {
			get{return _IsFlyStateLastScene;}
			set{_IsFlyStateLastScene = value;IsFlyStateLastSceneHasVal = true;}
		}
		public bool _IsFlyStateLastScene; 
		public bool IsFlyStateLastSceneSpecified{
			get{return IsFlyStateLastSceneHasVal && IsFlyStateLastScene != null;}
		}
		private bool IsFlyStateLastSceneHasVal = false;  

		[ProtoMember(40, IsRequired = true)]
		public int SelfZhenFaId {
			get{return _SelfZhenFaId;}
			set{_SelfZhenFaId = value;SelfZhenFaIdHasVal = true;}
		}
		public int _SelfZhenFaId; 
		public bool SelfZhenFaIdSpecified{
			get{return SelfZhenFaIdHasVal && SelfZhenFaId != null;}
		}
		private bool SelfZhenFaIdHasVal = false;  

		[ProtoMember(41, IsRequired = true)]
		public long GuildId {
			get{return _GuildId;}
			set{_GuildId = value;GuildIdHasVal = true;}
		}
		public long _GuildId; 
		public bool GuildIdSpecified{
			get{return GuildIdHasVal && GuildId != null;}
		}
		private bool GuildIdHasVal = false;  

		[ProtoMember(42, IsRequired = true)]
		public int CurContribute {
			get{return _CurContribute;}
			set{_CurContribute = value;CurContributeHasVal = true;}
		}
		public int _CurContribute; 
		public bool CurContributeSpecified{
			get{return CurContributeHasVal && CurContribute != null;}
		}
		private bool CurContributeHasVal = false;  

		[ProtoMember(43, IsRequired = true)]
		public int FrozenContribute {
			get{return _FrozenContribute;}
			set{_FrozenContribute = value;FrozenContributeHasVal = true;}
		}
		public int _FrozenContribute; 
		public bool FrozenContributeSpecified{
			get{return FrozenContributeHasVal && FrozenContribute != null;}
		}
		private bool FrozenContributeHasVal = false;  

		[ProtoMember(44, IsRequired = true)]
		public int VipExp {
			get{return _VipExp;}
			set{_VipExp = value;VipExpHasVal = true;}
		}
		public int _VipExp; 
		public bool VipExpSpecified{
			get{return VipExpHasVal && VipExp != null;}
		}
		private bool VipExpHasVal = false;  

		[ProtoMember(45, IsRequired = true)]
		public int MountId {
			get{return _MountId;}
			set{_MountId = value;MountIdHasVal = true;}
		}
		public int _MountId; 
		public bool MountIdSpecified{
			get{return MountIdHasVal && MountId != null;}
		}
		private bool MountIdHasVal = false;  

		[ProtoMember(46, IsRequired = true)]
		public int FuTiValue {
			get{return _FuTiValue;}
			set{_FuTiValue = value;FuTiValueHasVal = true;}
		}
		public int _FuTiValue; 
		public bool FuTiValueSpecified{
			get{return FuTiValueHasVal && FuTiValue != null;}
		}
		private bool FuTiValueHasVal = false;  

		[ProtoMember(47, IsRequired = true)]
		public int FuTiLevel {
			get{return _FuTiLevel;}
			set{_FuTiLevel = value;FuTiLevelHasVal = true;}
		}
		public int _FuTiLevel; 
		public bool FuTiLevelSpecified{
			get{return FuTiLevelHasVal && FuTiLevel != null;}
		}
		private bool FuTiLevelHasVal = false;  

		[ProtoMember(48, IsRequired = true)]
		public int FuTiExp {
			get{return _FuTiExp;}
			set{_FuTiExp = value;FuTiExpHasVal = true;}
		}
		public int _FuTiExp; 
		public bool FuTiExpSpecified{
			get{return FuTiExpHasVal && FuTiExp != null;}
		}
		private bool FuTiExpHasVal = false;  

		[ProtoMember(49, IsRequired = true)]
		public int AchievementPoint {
			get{return _AchievementPoint;}
			set{_AchievementPoint = value;AchievementPointHasVal = true;}
		}
		public int _AchievementPoint; 
		public bool AchievementPointSpecified{
			get{return AchievementPointHasVal && AchievementPoint != null;}
		}
		private bool AchievementPointHasVal = false;  

		[ProtoMember(50, IsRequired = true)]
		public int CurrentTitle {
			get{return _CurrentTitle;}
			set{_CurrentTitle = value;CurrentTitleHasVal = true;}
		}
		public int _CurrentTitle; 
		public bool CurrentTitleSpecified{
			get{return CurrentTitleHasVal && CurrentTitle != null;}
		}
		private bool CurrentTitleHasVal = false;  

		[ProtoMember(51, IsRequired = true)]
		public int ArenaMoney {
			get{return _ArenaMoney;}
			set{_ArenaMoney = value;ArenaMoneyHasVal = true;}
		}
		public int _ArenaMoney; 
		public bool ArenaMoneySpecified{
			get{return ArenaMoneyHasVal && ArenaMoney != null;}
		}
		private bool ArenaMoneyHasVal = false;  

		[ProtoMember(52, IsRequired = true)]
		public int CurModelVisualId {
			get{return _CurModelVisualId;}
			set{_CurModelVisualId = value;CurModelVisualIdHasVal = true;}
		}
		public int _CurModelVisualId; 
		public bool CurModelVisualIdSpecified{
			get{return CurModelVisualIdHasVal && CurModelVisualId != null;}
		}
		private bool CurModelVisualIdHasVal = false;  

		[ProtoMember(53, IsRequired = true)]
		public long Poses {
			get{return _Poses;}
			set{_Poses = value;PosesHasVal = true;}
		}
		public long _Poses; 
		public bool PosesSpecified{
			get{return PosesHasVal && Poses != null;}
		}
		private bool PosesHasVal = false;  

		[ProtoMember(54, IsRequired = true)]
		public int PkValue {
			get{return _PkValue;}
			set{_PkValue = value;PkValueHasVal = true;}
		}
		public int _PkValue; 
		public bool PkValueSpecified{
			get{return PkValueHasVal && PkValue != null;}
		}
		private bool PkValueHasVal = false;  

		[ProtoMember(55, IsRequired = true)]
		public int PvpMoney {
			get{return _PvpMoney;}
			set{_PvpMoney = value;PvpMoneyHasVal = true;}
		}
		public int _PvpMoney; 
		public bool PvpMoneySpecified{
			get{return PvpMoneyHasVal && PvpMoney != null;}
		}
		private bool PvpMoneyHasVal = false;  

		[ProtoMember(56, IsRequired = true)]
		public int LeaderValue {
			get{return _LeaderValue;}
			set{_LeaderValue = value;LeaderValueHasVal = true;}
		}
		public int _LeaderValue; 
		public bool LeaderValueSpecified{
			get{return LeaderValueHasVal && LeaderValue != null;}
		}
		private bool LeaderValueHasVal = false;  

		[ProtoMember(57, IsRequired = true)]
		public int CurTeamShipId {
			get{return _CurTeamShipId;}
			set{_CurTeamShipId = value;CurTeamShipIdHasVal = true;}
		}
		public int _CurTeamShipId; 
		public bool CurTeamShipIdSpecified{
			get{return CurTeamShipIdHasVal && CurTeamShipId != null;}
		}
		private bool CurTeamShipIdHasVal = false;  

		[ProtoMember(58, IsRequired = true)]
		public int Chivalrous {
			get{return _Chivalrous;}
			set{_Chivalrous = value;ChivalrousHasVal = true;}
		}
		public int _Chivalrous; 
		public bool ChivalrousSpecified{
			get{return ChivalrousHasVal && Chivalrous != null;}
		}
		private bool ChivalrousHasVal = false;  

		[ProtoMember(59, IsRequired = true)]
		public int CurStorySceneId {
			get{return _CurStorySceneId;}
			set{_CurStorySceneId = value;CurStorySceneIdHasVal = true;}
		}
		public int _CurStorySceneId; 
		public bool CurStorySceneIdSpecified{
			get{return CurStorySceneIdHasVal && CurStorySceneId != null;}
		}
		private bool CurStorySceneIdHasVal = false;  

		[ProtoMember(60, IsRequired = true)]
		public int CurActivityNum {
			get{return _CurActivityNum;}
			set{_CurActivityNum = value;CurActivityNumHasVal = true;}
		}
		public int _CurActivityNum; 
		public bool CurActivityNumSpecified{
			get{return CurActivityNumHasVal && CurActivityNum != null;}
		}
		private bool CurActivityNumHasVal = false;  

		[ProtoMember(61, IsRequired = true)]
		public float SceneAngle {
			get{return _SceneAngle;}
			set{_SceneAngle = value;SceneAngleHasVal = true;}
		}
		public float _SceneAngle; 
		public bool SceneAngleSpecified{
			get{return SceneAngleHasVal && SceneAngle != null;}
		}
		private bool SceneAngleHasVal = false;  

		[ProtoMember(62, IsRequired = true)]
		public float LastSceneAngle {
			get{return _LastSceneAngle;}
			set{_LastSceneAngle = value;LastSceneAngleHasVal = true;}
		}
		public float _LastSceneAngle; 
		public bool LastSceneAngleSpecified{
			get{return LastSceneAngleHasVal && LastSceneAngle != null;}
		}
		private bool LastSceneAngleHasVal = false;  

		[ProtoMember(63, IsRequired = true)]
		public long DBVersion {
			get{return _DBVersion;}
			set{_DBVersion = value;DBVersionHasVal = true;}
		}
		public long _DBVersion; 
		public bool DBVersionSpecified{
			get{return DBVersionHasVal && DBVersion != null;}
		}
		private bool DBVersionHasVal = false;  

		[ProtoMember(64, IsRequired = true)]
		public int OnlineState {
			get{return _OnlineState;}
			set{_OnlineState = value;OnlineStateHasVal = true;}
		}
		public int _OnlineState; 
		public bool OnlineStateSpecified{
			get{return OnlineStateHasVal && OnlineState != null;}
		}
		private bool OnlineStateHasVal = false;  

		[ProtoMember(65, IsRequired = true)]
		public int BindYuanBao {
			get{return _BindYuanBao;}
			set{_BindYuanBao = value;BindYuanBaoHasVal = true;}
		}
		public int _BindYuanBao; 
		public bool BindYuanBaoSpecified{
			get{return BindYuanBaoHasVal && BindYuanBao != null;}
		}
		private bool BindYuanBaoHasVal = false;  

		[ProtoMember(66, IsRequired = true)]
		public long OfflineTime {
			get{return _OfflineTime;}
			set{_OfflineTime = value;OfflineTimeHasVal = true;}
		}
		public long _OfflineTime; 
		public bool OfflineTimeSpecified{
			get{return OfflineTimeHasVal && OfflineTime != null;}
		}
		private bool OfflineTimeHasVal = false;  

		[ProtoMember(67, IsRequired = true)]
		public int MinutesOC {
			get{return _MinutesOC;}
			set{_MinutesOC = value;MinutesOCHasVal = true;}
		}
		public int _MinutesOC; 
		public bool MinutesOCSpecified{
			get{return MinutesOCHasVal && MinutesOC != null;}
		}
		private bool MinutesOCHasVal = false;  

		[ProtoMember(68, IsRequired = true)]
		public long TimeInterruptOC {
			get{return _TimeInterruptOC;}
			set{_TimeInterruptOC = value;TimeInterruptOCHasVal = true;}
		}
		public long _TimeInterruptOC; 
		public bool TimeInterruptOCSpecified{
			get{return TimeInterruptOCHasVal && TimeInterruptOC != null;}
		}
		private bool TimeInterruptOCHasVal = false;  

		[ProtoMember(69, IsRequired = true)]
		public float ExpRate {
			get{return _ExpRate;}
			set{_ExpRate = value;ExpRateHasVal = true;}
		}
		public float _ExpRate; 
		public bool ExpRateSpecified{
			get{return ExpRateHasVal && ExpRate != null;}
		}
		private bool ExpRateHasVal = false;  

		[ProtoMember(70, IsRequired = true)]
		public int ExpRateSecs {
			get{return _ExpRateSecs;}
			set{_ExpRateSecs = value;ExpRateSecsHasVal = true;}
		}
		public int _ExpRateSecs; 
		public bool ExpRateSecsSpecified{
			get{return ExpRateSecsHasVal && ExpRateSecs != null;}
		}
		private bool ExpRateSecsHasVal = false;  

		[ProtoMember(71, IsRequired = true)]
		public long CreateTime {
			get{return _CreateTime;}
			set{_CreateTime = value;CreateTimeHasVal = true;}
		}
		public long _CreateTime; 
		public bool CreateTimeSpecified{
			get{return CreateTimeHasVal && CreateTime != null;}
		}
		private bool CreateTimeHasVal = false;  

		[ProtoMember(72, IsRequired = true)]
		public string channel_id {
			get{return _channel_id;}
			set{_channel_id = value;channel_idHasVal = true;}
		}
		public string _channel_id; 
		public bool channel_idSpecified{
			get{return channel_idHasVal && channel_id != null;}
		}
		private bool channel_idHasVal = false;  

		[ProtoMember(73, IsRequired = true)]
		public int sex {
			// A lower-case int member with the usual pattern. Assigning 0 marks it as set, and
			// writing _sex directly does not.
			get{return _sex;}
			set{_sex = value;sexHasVal = true;}
		}
		public int _sex; 
		public bool sexSpecified{
			get{return sexHasVal && sex != null;}
		}
		private bool sexHasVal = false;  

		[ProtoMember(74, IsRequired = true)]
		public long CombatPower {
			get{return _CombatPower;}
			set{_CombatPower = value;CombatPowerHasVal = true;}
		}
		public long _CombatPower; 
		public bool CombatPowerSpecified{
			get{return CombatPowerHasVal && CombatPower != null;}
		}
		private bool CombatPowerHasVal = false;  

		[ProtoMember(75, IsRequired = true)]
		public int BlackCardTicket {
			get{return _BlackCardTicket;}
			set{_BlackCardTicket = value;BlackCardTicketHasVal = true;}
		}
		public int _BlackCardTicket; 
		public bool BlackCardTicketSpecified{
			get{return BlackCardTicketHasVal && BlackCardTicket != null;}
		}
		private bool BlackCardTicketHasVal = false;  

		/// <summary>
		/// The only member marked IsRequired = false; every other ProtoMember in the class passes
		/// true. Its property, backing field, flag and Specified property otherwise follow the same
		/// pattern as the rest.
		/// </summary>
		[ProtoMember(76, IsRequired = false)]
		public string platform_id {
			get{return _platform_id;}
			set{_platform_id = value;platform_idHasVal = true;}
		}
		public string _platform_id; 
		public bool platform_idSpecified{
			// Reports true only after the setter has run with a non-null string. A new instance,
			// or one whose _platform_id was written directly, reports false.
			get{return platform_idHasVal && platform_id != null;}
		}
		/// <summary>
		/// The last flag in the class. A new member needs its own unused tag, here 77 or above,
		/// plus a matching property, backing field, Specified property and flag. All of them must
		/// share one base name so the Specified pairing still lines up.
		/// </summary>
		private bool platform_idHasVal = false;  

	}
}
