/*
 * Carries one required int named Class; ClassSpecified turns true once the Class setter runs, even
 * for zero.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1140)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_GetNewEmotion
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Class
		{
			get { return _Class; }
			set{ _Class = value; ClassHasVal = true;}
		}
		public bool ClassSpecified
		{
			get { return Class != null && ClassHasVal; }
		}
		private bool ClassHasVal = false;
		public int _Class;
	}
}
