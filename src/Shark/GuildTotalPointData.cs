/*
 * Defines message 1319, a record of four required members at fields 1 to 4: a long RefchTime, an
 * int TotalPoint, a string GuildName and a long GuildId. It is the element type of the ranking
 * list in message 1318.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1319)]
	[global::ProtoBuf.ProtoContract]
	public class GuildTotalPointData
	{
		/// <summary>
		/// Each long and int flag here follows the pattern of the other messages and turns true
		/// after any assignment, zero included.
		/// </summary>
		private bool RefchTimeHasVal = false;

		public long _RefchTime;

		private bool TotalPointHasVal = false;

		public int _TotalPoint;

		private bool GuildNameHasVal = false;

		public string _GuildName;

		private bool GuildIdHasVal = false;

		public long _GuildId;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long RefchTime
		{
			get
			{
				return _RefchTime;
			}
			set
			{
				_RefchTime = value;
				RefchTimeHasVal = true;
			}
		}

		public bool RefchTimeSpecified
		{
			get
			{
				_ = RefchTime;
				return RefchTimeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int TotalPoint
		{
			get
			{
				return _TotalPoint;
			}
			set
			{
				_TotalPoint = value;
				TotalPointHasVal = true;
			}
		}

		public bool TotalPointSpecified
		{
			get
			{
				_ = TotalPoint;
				return TotalPointHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public string GuildName
		{
			get
			{
				return _GuildName;
			}
			set
			{
				_GuildName = value;
				GuildNameHasVal = true;
			}
		}

		public bool GuildNameSpecified
		{
			get
			{
				// GuildName is the only reference member here, so only its Specified check also
				// requires a non-null value; after GuildName = null it reports false.
				if (GuildName != null)
				{
					return GuildNameHasVal;
				}
				return false;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public long GuildId
		{
			get
			{
				return _GuildId;
			}
			set
			{
				_GuildId = value;
				GuildIdHasVal = true;
			}
		}

		public bool GuildIdSpecified
		{
			get
			{
				_ = GuildId;
				return GuildIdHasVal;
			}
		}
	}
}
