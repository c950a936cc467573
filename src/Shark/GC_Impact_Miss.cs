/*
 * Protobuf-net message 84 with a required TargetId and an optional IsMissLimit bool. Both
 * properties mark a private flag on assignment, and their Specified getters return it.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)84)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_Impact_Miss
	{

		public GC_Impact_Miss() {}
	
		public int _TargetId = default(int);
		private bool TargetIdHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int TargetId
		{
			get {return _TargetId;}
			set 
			{
				_TargetId = value;
				TargetIdHasVal = true;
			}
		}
		public bool TargetIdSpecified
		{
			get { _ = TargetId; return TargetIdHasVal;}
		} 
	
	
		public bool _IsMissLimit = default(bool);
		private bool IsMissLimitHasVal = false;
		/// <summary>
		/// IsMissLimit is the only optional field here; IsMissLimitSpecified stays false unless the
		/// property was assigned.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public bool IsMissLimit
		{
			get {return _IsMissLimit;}
			set 
			{
				_IsMissLimit = value;
				IsMissLimitHasVal = true;
			}
		}
		public bool IsMissLimitSpecified
		{
			get { _ = IsMissLimit; return IsMissLimitHasVal;}
		} 
	
	}
}
