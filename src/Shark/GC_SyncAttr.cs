/*
 * Protobuf-net message 80 whose thirteen fields, tags 1 to 13, are all optional, so any subset can
 * be filled in. Each setter stores into a public backing field and raises a private flag. The
 * numeric Specified getters return that flag, while the two string getters also require a non-null
 * value. A reader must check each Specified getter before trusting a value, since an unset int or
 * long reads as 0 and an unset string as null.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)80)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_SyncAttr
	{

		public GC_SyncAttr() {}
	
		/// <summary>
		/// _Ap and every other backing field here are public; assigning them directly bypasses the
		/// flag, so the field is reported as unspecified.
		/// </summary>
		public int _Ap = default(int);
		private bool ApHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int Ap
		{
			get {return _Ap;}
			set 
			{
				_Ap = value;
				ApHasVal = true;
			}
		}
		public bool ApSpecified
		{
			// The discard read has no effect, so an Ap deliberately assigned 0 still makes
			// ApSpecified true.
			get { _ = Ap; return ApHasVal;}
		} 
	
	
		public string _KillerName = default(string);
		private bool KillerNameHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public string KillerName
		{
			get {return _KillerName;}
			set 
			{
				_KillerName = value;
				KillerNameHasVal = true;
			}
		}
		public bool KillerNameSpecified
		{
			// Null and the flag are both checked: setting KillerName to null yields false here
			// even though the setter marked it.
			get { return (object)KillerName != null && KillerNameHasVal;}
		} 
	
	
		public string _VictimName = default(string);
		private bool VictimNameHasVal = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public string VictimName
		{
			get {return _VictimName;}
			set 
			{
				_VictimName = value;
				VictimNameHasVal = true;
			}
		}
		public bool VictimNameSpecified
		{
			// Same rule as KillerNameSpecified: this returns true only when a non-null string was
			// assigned through VictimName.
			get { return (object)VictimName != null && VictimNameHasVal;}
		} 
	
	
		public int _PkValue = default(int);
		private bool PkValueHasVal = false;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int PkValue
		{
			get {return _PkValue;}
			set 
			{
				_PkValue = value;
				PkValueHasVal = true;
			}
		}
		public bool PkValueSpecified
		{
			get { _ = PkValue; return PkValueHasVal;}
		} 
	
	
		public int _ServerLevel = default(int);
		private bool ServerLevelHasVal = false;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int ServerLevel
		{
			get {return _ServerLevel;}
			set 
			{
				_ServerLevel = value;
				ServerLevelHasVal = true;
			}
		}
		public bool ServerLevelSpecified
		{
			get { _ = ServerLevel; return ServerLevelHasVal;}
		} 
	
	
		/// <summary>
		/// LastDeathTime, SilenceTime, LevenSceneTime and LingGangValue are 64-bit longs; the other
		/// numeric fields here are 32-bit ints.
		/// </summary>
		public long _LastDeathTime = default(long);
		private bool LastDeathTimeHasVal = false;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public long LastDeathTime
		{
			get {return _LastDeathTime;}
			set 
			{
				_LastDeathTime = value;
				LastDeathTimeHasVal = true;
			}
		}
		public bool LastDeathTimeSpecified
		{
			get { _ = LastDeathTime; return LastDeathTimeHasVal;}
		} 
	
	
		public long _SilenceTime = default(long);
		private bool SilenceTimeHasVal = false;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public long SilenceTime
		{
			get {return _SilenceTime;}
			set 
			{
				_SilenceTime = value;
				SilenceTimeHasVal = true;
			}
		}
		public bool SilenceTimeSpecified
		{
			get { _ = SilenceTime; return SilenceTimeHasVal;}
		} 
	
	
		/// <summary>
		/// WingId, ScenePoint, ShenYuLevel and HuaShenLevel follow the same optional, flagged
		/// pattern as Ap, under tags 8, 9, 12 and 13.
		/// </summary>
		public int _WingId = default(int);
		private bool WingIdHasVal = false;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false)]
		public int WingId
		{
			get {return _WingId;}
			set 
			{
				_WingId = value;
				WingIdHasVal = true;
			}
		}
		public bool WingIdSpecified
		{
			get { _ = WingId; return WingIdHasVal;}
		} 
	
	
		public int _ScenePoint = default(int);
		private bool ScenePointHasVal = false;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false)]
		public int ScenePoint
		{
			get {return _ScenePoint;}
			set 
			{
				_ScenePoint = value;
				ScenePointHasVal = true;
			}
		}
		public bool ScenePointSpecified
		{
			get { _ = ScenePoint; return ScenePointHasVal;}
		} 
	
	
		/// <summary>
		/// LevenSceneTime is used as spelled. Renaming the property would not change the wire
		/// format, since only tag 10 identifies this field there.
		/// </summary>
		public long _LevenSceneTime = default(long);
		private bool LevenSceneTimeHasVal = false;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false)]
		public long LevenSceneTime
		{
			get {return _LevenSceneTime;}
			set 
			{
				_LevenSceneTime = value;
				LevenSceneTimeHasVal = true;
			}
		}
		public bool LevenSceneTimeSpecified
		{
			get { _ = LevenSceneTime; return LevenSceneTimeHasVal;}
		} 
	
	
		public long _LingGangValue = default(long);
		private bool LingGangValueHasVal = false;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false)]
		public long LingGangValue
		{
			get {return _LingGangValue;}
			set 
			{
				_LingGangValue = value;
				LingGangValueHasVal = true;
			}
		}
		public bool LingGangValueSpecified
		{
			get { _ = LingGangValue; return LingGangValueHasVal;}
		} 
	
	
		public int _ShenYuLevel = default(int);
		private bool ShenYuLevelHasVal = false;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false)]
		public int ShenYuLevel
		{
			get {return _ShenYuLevel;}
			set 
			{
				_ShenYuLevel = value;
				ShenYuLevelHasVal = true;
			}
		}
		public bool ShenYuLevelSpecified
		{
			get { _ = ShenYuLevel; return ShenYuLevelHasVal;}
		} 
	
	
		/// <summary>
		/// HuaShenLevel holds the highest tag, 13, so any new field needs an unused tag number to
		/// avoid clashing on the wire.
		/// </summary>
		public int _HuaShenLevel = default(int);
		private bool HuaShenLevelHasVal = false;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false)]
		public int HuaShenLevel
		{
			get {return _HuaShenLevel;}
			set 
			{
				_HuaShenLevel = value;
				HuaShenLevelHasVal = true;
			}
		}
		public bool HuaShenLevelSpecified
		{
			get { _ = HuaShenLevel; return HuaShenLevelHasVal;}
		} 
	
	}
}
