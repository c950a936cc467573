/*
 * Request with a required log id and an optional int parameter. Each setter flags its member so
 * the paired Specified getter can tell protobuf-net it was assigned.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(903)]
	[ProtoContract()]
	public class CG_PrintBehaviorLog
	{
		public int _LogId;
		public int _Param;
		[ProtoMember(1, IsRequired = true)]
		public int LogId
		{
			get
			{
				return _LogId;
			}
			set 
			{
				_LogId = value;
				LogIdHasVal = true;
			}
		}
		public bool LogIdSpecified
		{
			get
			{
				var val = LogId;
				return LogIdHasVal;		
			}
		}
		/// <summary>
		/// Left unassigned, Param reads 0 and ParamSpecified stays false.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public int Param
		{
			get
			{
				return _Param;
			}
			set 
			{
				_Param = value;
				ParamHasVal = true;
			}
		}
		public bool ParamSpecified
		{
			get
			{
				var val = Param;
				return ParamHasVal;		
			}
		}
		private bool LogIdHasVal = false;
		private bool ParamHasVal = false;
	}
}
