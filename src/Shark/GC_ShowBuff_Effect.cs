/*
 * Protobuf-net message 91 with required effectId and targetId and an optional float position given
 * by posX and posZ. Each setter records a private flag that its Specified getter reads back, so
 * the position fields count as present only after assignment through their properties.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)91)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_ShowBuff_Effect
	{

		public GC_ShowBuff_Effect() {}
	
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
	
	
		public float _posX = default(float);
		private bool posXHasVal = false;
		/// <summary>
		/// posX and posZ are flagged separately. Setting one leaves the other's Specified getter
		/// false, so a caller that wants a full position must assign both.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public float posX
		{
			get {return _posX;}
			set 
			{
				_posX = value;
				posXHasVal = true;
			}
		}
		public bool posXSpecified
		{
			get { _ = posX; return posXHasVal;}
		} 
	
	
		public float _posZ = default(float);
		private bool posZHasVal = false;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public float posZ
		{
			get {return _posZ;}
			set 
			{
				_posZ = value;
				posZHasVal = true;
			}
		}
		public bool posZSpecified
		{
			get { _ = posZ; return posZHasVal;}
		} 
	
	}
}
