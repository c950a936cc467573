/*
 * Protobuf-net message 90 with a single required impactId. The setter marks a private flag that
 * impactIdSpecified returns, so a value written straight into _impactId counts as unset.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)90)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_Buff_End
	{

		public GC_Buff_End() {}
	
		public int _impactId = default(int);
		private bool impactIdHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int impactId
		{
			get {return _impactId;}
			set 
			{
				_impactId = value;
				impactIdHasVal = true;
			}
		}
		public bool impactIdSpecified
		{
			get { _ = impactId; return impactIdHasVal;}
		} 
	
	}
}
