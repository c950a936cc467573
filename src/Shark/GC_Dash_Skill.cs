/*
 * Protobuf-net message 81 with six required fields: an object id, a dash type, two int timings and
 * a float X/Z target pair. Every property stores into a public backing field and sets a private
 * flag that its Specified getter returns. The flag, not the value, records whether the field was
 * given.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)81)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_Dash_Skill
	{

		public GC_Dash_Skill() {}
	
		/// <summary>
		/// Assigning _ObjId, or any other public backing field, directly skips the flag, so its
		/// Specified getter stays false even when the value is nonzero.
		/// </summary>
		public int _ObjId = default(int);
		private bool ObjIdHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ObjId
		{
			get {return _ObjId;}
			set 
			{
				_ObjId = value;
				ObjIdHasVal = true;
			}
		}
		public bool ObjIdSpecified
		{
			// The discard read of ObjId does not change the result; an ObjId deliberately assigned
			// 0 still reports true.
			get { _ = ObjId; return ObjIdHasVal;}
		} 
	
	
		public int _DashType = default(int);
		private bool DashTypeHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int DashType
		{
			get {return _DashType;}
			set 
			{
				_DashType = value;
				DashTypeHasVal = true;
			}
		}
		public bool DashTypeSpecified
		{
			get { _ = DashType; return DashTypeHasVal;}
		} 
	
	
		public int _DashDuration = default(int);
		private bool DashDurationHasVal = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int DashDuration
		{
			get {return _DashDuration;}
			set 
			{
				_DashDuration = value;
				DashDurationHasVal = true;
			}
		}
		public bool DashDurationSpecified
		{
			get { _ = DashDuration; return DashDurationHasVal;}
		} 
	
	
		public int _DelayDashTime = default(int);
		private bool DelayDashTimeHasVal = false;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int DelayDashTime
		{
			get {return _DelayDashTime;}
			set 
			{
				_DelayDashTime = value;
				DelayDashTimeHasVal = true;
			}
		}
		public bool DelayDashTimeSpecified
		{
			get { _ = DelayDashTime; return DelayDashTimeHasVal;}
		} 
	
	
		/// <summary>
		/// Only X and Z are carried; this message has no Y member.
		/// </summary>
		public float _TargetX = default(float);
		private bool TargetXHasVal = false;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public float TargetX
		{
			get {return _TargetX;}
			set 
			{
				_TargetX = value;
				TargetXHasVal = true;
			}
		}
		public bool TargetXSpecified
		{
			get { _ = TargetX; return TargetXHasVal;}
		} 
	
	
		public float _TargetZ = default(float);
		private bool TargetZHasVal = false;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public float TargetZ
		{
			get {return _TargetZ;}
			set 
			{
				_TargetZ = value;
				TargetZHasVal = true;
			}
		}
		public bool TargetZSpecified
		{
			get { _ = TargetZ; return TargetZHasVal;}
		} 
	
	}
}
