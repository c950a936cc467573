/*
 * Protobuf-net message 93 describing a trap object with required start and end effect ids and a
 * required IsHideModel bool, under tags 1 to 4. Every property stores into a public backing field
 * and sets a private flag, and its Specified getter returns that flag regardless of the stored
 * value.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)93)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_TrapTriggerEffect
	{

		public GC_TrapTriggerEffect() {}
	
		public int _TrapObjId = default(int);
		private bool TrapObjIdHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int TrapObjId
		{
			get {return _TrapObjId;}
			set 
			{
				_TrapObjId = value;
				TrapObjIdHasVal = true;
			}
		}
		public bool TrapObjIdSpecified
		{
			get { _ = TrapObjId; return TrapObjIdHasVal;}
		} 
	
	
		/// <summary>
		/// StartEffectId and EndEffectId are flagged separately, so one can be marked present while
		/// the other is not.
		/// </summary>
		public int _StartEffectId = default(int);
		private bool StartEffectIdHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int StartEffectId
		{
			get {return _StartEffectId;}
			set 
			{
				_StartEffectId = value;
				StartEffectIdHasVal = true;
			}
		}
		public bool StartEffectIdSpecified
		{
			get { _ = StartEffectId; return StartEffectIdHasVal;}
		} 
	
	
		public int _EndEffectId = default(int);
		private bool EndEffectIdHasVal = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int EndEffectId
		{
			get {return _EndEffectId;}
			set 
			{
				_EndEffectId = value;
				EndEffectIdHasVal = true;
			}
		}
		public bool EndEffectIdSpecified
		{
			get { _ = EndEffectId; return EndEffectIdHasVal;}
		} 
	
	
		/// <summary>
		/// _IsHideModel defaults to false, so only IsHideModelSpecified can tell an assigned false
		/// from a field that was never set.
		/// </summary>
		public bool _IsHideModel = default(bool);
		private bool IsHideModelHasVal = false;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public bool IsHideModel
		{
			get {return _IsHideModel;}
			set 
			{
				_IsHideModel = value;
				IsHideModelHasVal = true;
			}
		}
		public bool IsHideModelSpecified
		{
			get { _ = IsHideModel; return IsHideModelHasVal;}
		} 
	
	}
}
