/*
 * Protobuf-net message 92 with required effectId and targetId ints and a required IsStopAll bool,
 * under tags 1 to 3. Each setter marks a private flag that the matching Specified getter returns,
 * so an assigned false or 0 still counts as present.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)92)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_EndBuff_Effect
	{

		public GC_EndBuff_Effect() {}
	
		public int _effectId = default(int);
		private bool effectIdHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int effectId
		{
			get {return _effectId;}
			set 
			{
				_effectId = value;
				effectIdHasVal = true;
			}
		}
		public bool effectIdSpecified
		{
			get { _ = effectId; return effectIdHasVal;}
		} 
	
	
		public int _targetId = default(int);
		private bool targetIdHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int targetId
		{
			get {return _targetId;}
			set 
			{
				_targetId = value;
				targetIdHasVal = true;
			}
		}
		public bool targetIdSpecified
		{
			get { _ = targetId; return targetIdHasVal;}
		} 
	
	
		/// <summary>
		/// _IsStopAll defaults to false, and only IsStopAllSpecified can tell that default apart
		/// from a false that was assigned.
		/// </summary>
		public bool _IsStopAll = default(bool);
		private bool IsStopAllHasVal = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public bool IsStopAll
		{
			get {return _IsStopAll;}
			set 
			{
				_IsStopAll = value;
				IsStopAllHasVal = true;
			}
		}
		public bool IsStopAllSpecified
		{
			get { _ = IsStopAll; return IsStopAllHasVal;}
		} 
	
	}
}
