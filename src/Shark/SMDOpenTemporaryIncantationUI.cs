/*
 * Carries an item id, a requesting player id, name and time, an IsMe flag, an incantationer name,
 * a UI type and two more bool flags, under protobuf-net tags 1 to 9. Each setter records
 * assignment in a private flag that its Specified property returns. For the two strings, the
 * Specified property also requires a non-null value. The three bools are stored independently, so
 * nothing keeps IsMe, IncantationerIsMe and RequestNameIsMe consistent with each other or with the
 * names.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)1931)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDOpenTemporaryIncantationUI
	{
		public int _RequestItemId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int RequestItemId
		{
			get { return _RequestItemId; }
			set 
			{ 
				 _RequestItemId = value;
				 RequestItemIdHasVal = true;
			}
		}
		public bool RequestItemIdSpecified
		 {
			 get { var tmp = RequestItemId; return RequestItemIdHasVal; }
		 }

		public long _RequestPlayerId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long RequestPlayerId
		{
			get { return _RequestPlayerId; }
			set 
			{ 
				 _RequestPlayerId = value;
				 RequestPlayerIdHasVal = true;
			}
		}
		public bool RequestPlayerIdSpecified
		 {
			 get { var tmp = RequestPlayerId; return RequestPlayerIdHasVal; }
		 }

		public string _RequestName;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public string RequestName
		{
			get { return _RequestName; }
			set 
			{ 
				 _RequestName = value;
				 RequestNameHasVal = true;
			}
		}
		public bool RequestNameSpecified
		 {
			 // RequestName = null still runs the setter, yet this reads false because of the null
			 // check; IncantationerNameSpecified behaves the same way.
			 get { return RequestName != null && RequestNameHasVal; }
		 }

		public long _RequestTime;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public long RequestTime
		{
			get { return _RequestTime; }
			set 
			{ 
				 _RequestTime = value;
				 RequestTimeHasVal = true;
			}
		}
		public bool RequestTimeSpecified
		 {
			 get { var tmp = RequestTime; return RequestTimeHasVal; }
		 }

		/// <summary>
		/// IsMe = false set explicitly reads as specified; only an IsMe that was never set reads as
		/// not specified.
		/// </summary>
		public bool _IsMe;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public bool IsMe
		{
			get { return _IsMe; }
			set 
			{ 
				 _IsMe = value;
				 IsMeHasVal = true;
			}
		}
		public bool IsMeSpecified
		 {
			 get { var tmp = IsMe; return IsMeHasVal; }
		 }

		public string _IncantationerName;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public string IncantationerName
		{
			get { return _IncantationerName; }
			set 
			{ 
				 _IncantationerName = value;
				 IncantationerNameHasVal = true;
			}
		}
		public bool IncantationerNameSpecified
		 {
			 get { return IncantationerName != null && IncantationerNameHasVal; }
		 }

		/// <summary>
		/// UIType is a plain int with no range check, so any value is kept.
		/// </summary>
		public int _UIType;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int UIType
		{
			get { return _UIType; }
			set 
			{ 
				 _UIType = value;
				 UITypeHasVal = true;
			}
		}
		public bool UITypeSpecified
		 {
			 get { var tmp = UIType; return UITypeHasVal; }
		 }

		public bool _IncantationerIsMe;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true)]
		public bool IncantationerIsMe
		{
			get { return _IncantationerIsMe; }
			set 
			{ 
				 _IncantationerIsMe = value;
				 IncantationerIsMeHasVal = true;
			}
		}
		public bool IncantationerIsMeSpecified
		 {
			 get { var tmp = IncantationerIsMe; return IncantationerIsMeHasVal; }
		 }

		public bool _RequestNameIsMe;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true)]
		public bool RequestNameIsMe
		{
			get { return _RequestNameIsMe; }
			set 
			{ 
				 _RequestNameIsMe = value;
				 RequestNameIsMeHasVal = true;
			}
		}
		public bool RequestNameIsMeSpecified
		 {
			 get { var tmp = RequestNameIsMe; return RequestNameIsMeHasVal; }
		 }

		/// <summary>
		/// There are nine flags, one for each scalar member. They all start false and only the
		/// setters set them; nothing here resets them, so a reused instance keeps its earlier
		/// flags.
		/// </summary>
		private bool RequestItemIdHasVal = false;
		private bool RequestPlayerIdHasVal = false;
		private bool RequestNameHasVal = false;
		private bool RequestTimeHasVal = false;
		private bool IsMeHasVal = false;
		private bool IncantationerNameHasVal = false;
		private bool UITypeHasVal = false;
		private bool IncantationerIsMeHasVal = false;
		private bool RequestNameIsMeHasVal = false;
	}
}
