/*
 * Message with a required result code and optional score and honor ints. Each setter stores the
 * value and sets its flag, and the matching Specified getter returns that flag. As a result,
 * protobuf-net writes score and honor only once they are assigned.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(890)]
	[ProtoContract()]
	public class GC_Ladder_Round_Result
	{
		public int _result;
		public int _score;
		public int _honor;
		[ProtoMember(1, IsRequired = true)]
		public int result
		{
			get
			{
				return _result;
			}
			set 
			{
				_result = value;
				resultHasVal = true;
			}
		}
		public bool resultSpecified
		{
			get
			{
				var val = result;
				return resultHasVal;		
			}
		}
		[ProtoMember(2, IsRequired = false)]
		public int score
		{
			get
			{
				return _score;
			}
			set 
			{
				_score = value;
				scoreHasVal = true;
			}
		}
		public bool scoreSpecified
		{
			get
			{
				var val = score;
				return scoreHasVal;		
			}
		}
		/// <summary>
		/// Example: setting result alone leaves scoreSpecified and honorSpecified false, with both
		/// reading 0.
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
		public int honor
		{
			get
			{
				return _honor;
			}
			set 
			{
				_honor = value;
				honorHasVal = true;
			}
		}
		public bool honorSpecified
		{
			get
			{
				var val = honor;
				return honorHasVal;		
			}
		}
		private bool resultHasVal = false;
		private bool scoreHasVal = false;
		private bool honorHasVal = false;
	}
}
