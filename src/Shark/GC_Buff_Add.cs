/*
 * Protobuf-net message 89 with five required scalar fields and a repeated int list. Every scalar
 * follows one pattern: a public backing field, a setter that marks a private flag, and a Specified
 * getter that returns that flag. Only values assigned through the property count as set.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)89)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_Buff_Add
	{

		public GC_Buff_Add() {}
	
		public int _ImpactId = default(int);
		private bool ImpactIdHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ImpactId
		{
			get {return _ImpactId;}
			set 
			{
				_ImpactId = value;
				ImpactIdHasVal = true;
			}
		}
		public bool ImpactIdSpecified
		{
			get { _ = ImpactId; return ImpactIdHasVal;}
		} 
	
	
		public int _LogicId = default(int);
		private bool LogicIdHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int LogicId
		{
			get {return _LogicId;}
			set 
			{
				_LogicId = value;
				LogicIdHasVal = true;
			}
		}
		public bool LogicIdSpecified
		{
			get { _ = LogicId; return LogicIdHasVal;}
		} 
	
	
		/// <summary>
		/// StartTime and Duration are 64-bit longs, while ImpactId, LogicId and OverLayCount are
		/// 32-bit ints.
		/// </summary>
		public long _StartTime = default(long);
		private bool StartTimeHasVal = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public long StartTime
		{
			get {return _StartTime;}
			set 
			{
				_StartTime = value;
				StartTimeHasVal = true;
			}
		}
		public bool StartTimeSpecified
		{
			get { _ = StartTime; return StartTimeHasVal;}
		} 
	
	
		public long _Duration = default(long);
		private bool DurationHasVal = false;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public long Duration
		{
			get {return _Duration;}
			set 
			{
				_Duration = value;
				DurationHasVal = true;
			}
		}
		public bool DurationSpecified
		{
			get { _ = Duration; return DurationHasVal;}
		} 
	
	
		/// <summary>
		/// Attrs is declared before tag 5 but uses tag 6; tag numbers, not source order, identify
		/// fields on the wire. The list starts empty and is never null, and it has no Specified
		/// flag, so an empty list simply writes no elements.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, TypeName = "Shark.int")]
		public List<int> Attrs = new List<int>();
	
		public int _OverLayCount = default(int);
		private bool OverLayCountHasVal = false;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int OverLayCount
		{
			get {return _OverLayCount;}
			set 
			{
				_OverLayCount = value;
				OverLayCountHasVal = true;
			}
		}
		public bool OverLayCountSpecified
		{
			get { _ = OverLayCount; return OverLayCountHasVal;}
		} 
	
	}
}
