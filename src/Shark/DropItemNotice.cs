//“掉落提示信息”封包的序列化反序列化
namespace Shark
{
	/// <summary>
	/// Message 804 is also the element type of the TopList and CommonList fields of
	/// GC_DropNotice_Ret and GC_WorldDropNotice_Ret, so changing a tag here changes both the
	/// standalone and the nested encodings.
	/// </summary>
	[Message((ushort)804)]
	[global::ProtoBuf.ProtoContract()]
	public class DropItemNotice
	{
		public DropItemNotice() {}
		public long _Time;
		
		/// <summary>
		/// Tags 1 to 9 are required; only WorldServerType (10) and NoticeType (11) are optional.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public long Time
		{
			get { return _Time; }
			set
			{
				_Time = value;
				TimeHasVal = true;
			}
		}
		public bool TimeSpecified => (true == TimeHasVal);
		private bool TimeHasVal = false;
		/// <summary>
		/// Public backing field; writing it directly bypasses UserNameHasVal, and the same holds
		/// for every _ field in this class.
		/// </summary>
		public string _UserName;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string UserName
		{
			get { return _UserName; }
			set
			{
				_UserName = value;
				UserNameHasVal = true;
			}
		}
		/// <summary>
		/// Needs both a non-null value and a setter call: UserName = null leaves the flag true but
		/// this property false.
		/// </summary>
		public bool UserNameSpecified => (UserName != null) && (true == UserNameHasVal);
		private bool UserNameHasVal = false;
		public long _UserGuid;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public long UserGuid
		{
			get { return _UserGuid; }
			set
			{
				_UserGuid = value;
				UserGuidHasVal = true;
			}
		}
		public bool UserGuidSpecified => (true == UserGuidHasVal);
		private bool UserGuidHasVal = false;
		public int _SceneId;
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int SceneId
		{
			get { return _SceneId; }
			set
			{
				_SceneId = value;
				SceneIdHasVal = true;
			}
		}
		public bool SceneIdSpecified => (true == SceneIdHasVal);
		private bool SceneIdHasVal = false;
		public string _MonsterName;
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string MonsterName
		{
			get { return _MonsterName; }
			set
			{
				_MonsterName = value;
				MonsterNameHasVal = true;
			}
		}
		/// <summary>
		/// Same rule as UserNameSpecified, applied to the second string field.
		/// </summary>
		public bool MonsterNameSpecified => (MonsterName != null) && (true == MonsterNameHasVal);
		private bool MonsterNameHasVal = false;
		public int _DropType;
		
		/// <summary>
		/// Stored as a plain int, so comparing it with the nested Type enum needs a cast; for
		/// example, (Type)DropType == Type.EQUIP when DropType is 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int DropType
		{
			get { return _DropType; }
			set
			{
				_DropType = value;
				DropTypeHasVal = true;
			}
		}
		public bool DropTypeSpecified => (true == DropTypeHasVal);
		private bool DropTypeHasVal = false;
		public long _FindID;
		
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public long FindID
		{
			get { return _FindID; }
			set
			{
				_FindID = value;
				FindIDHasVal = true;
			}
		}
		public bool FindIDSpecified => (true == FindIDHasVal);
		private bool FindIDHasVal = false;
		public int _ItemCount;
		
		/// <summary>
		/// ItemCount and ItemId are single scalars here, one item per notice, unlike the list-based
		/// reply messages.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int ItemCount
		{
			get { return _ItemCount; }
			set
			{
				_ItemCount = value;
				ItemCountHasVal = true;
			}
		}
		public bool ItemCountSpecified => (true == ItemCountHasVal);
		private bool ItemCountHasVal = false;
		public int _ItemId;
		
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int ItemId
		{
			get { return _ItemId; }
			set
			{
				_ItemId = value;
				ItemIdHasVal = true;
			}
		}
		public bool ItemIdSpecified => (true == ItemIdHasVal);
		private bool ItemIdHasVal = false;
		public int _WorldServerType;
		
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int WorldServerType
		{
			get { return _WorldServerType; }
			set
			{
				_WorldServerType = value;
				WorldServerTypeHasVal = true;
			}
		}
		/// <summary>
		/// Optional tags use a bare flag test; an instance built without setting WorldServerType or
		/// NoticeType leaves both Specified properties false and both values at 0.
		/// </summary>
		public bool WorldServerTypeSpecified => WorldServerTypeHasVal;
		private bool WorldServerTypeHasVal = false;
		public int _NoticeType;
		
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int NoticeType
		{
			get { return _NoticeType; }
			set
			{
				_NoticeType = value;
				NoticeTypeHasVal = true;
			}
		}
		public bool NoticeTypeSpecified => NoticeTypeHasVal;
		private bool NoticeTypeHasVal = false;

		/// <summary>
		/// DropType values DropNoticeItem tells apart.
		/// </summary>
		public enum Type
		{
			/// <summary>
			/// Numbering starts at 1, so the int default 0 of an unassigned DropType matches no
			/// member; casting 0 yields an unnamed enum value.
			/// </summary>
			COMMONITEM = 1,
			EQUIP = 2,
			SURROGATE = 3,
		}
	}
}
