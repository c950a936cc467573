/*
 * Protobuf-net message 83 with a required int Result and optional KillerName, KillerGuid and
 * CostType. The numeric properties report presence through a private flag set by their setters,
 * and the string's Specified getter also requires a non-null value.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)83)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_Player_ReLive
	{

		public GC_Player_ReLive() {}
	
		public int _Result = default(int);
		private bool ResultHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get {return _Result;}
			set 
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			// this.Result reads the same property the other getters read; the read has no effect,
			// and the getter returns the flag alone.
			get { _ = this.Result; return ResultHasVal;}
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
			// Both checks must hold. Assigning null sets the flag but still yields false, and a
			// non-null string written into _KillerName directly also yields false.
			get { return (object)KillerName != null && KillerNameHasVal;}
		} 
	
	
		public long _KillerGuid = default(long);
		private bool KillerGuidHasVal = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public long KillerGuid
		{
			get {return _KillerGuid;}
			set 
			{
				_KillerGuid = value;
				KillerGuidHasVal = true;
			}
		}
		public bool KillerGuidSpecified
		{
			get { _ = KillerGuid; return KillerGuidHasVal;}
		} 
	
	
		public int _CostType = default(int);
		private bool CostTypeHasVal = false;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int CostType
		{
			get {return _CostType;}
			set 
			{
				_CostType = value;
				CostTypeHasVal = true;
			}
		}
		public bool CostTypeSpecified
		{
			get { _ = CostType; return CostTypeHasVal;}
		} 
	
	}
}
