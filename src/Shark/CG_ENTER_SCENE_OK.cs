/*
 * Protobuf message with a single required int, isOK; isOKSpecified becomes true only after the
 * isOK setter runs, whatever value it is given.
 */
using ProtoBuf;

namespace Shark
{
	[Message(66)]
	[ProtoContract]
	public class CG_ENTER_SCENE_OK
	{
		
		private bool isOKHasVal = false;
		public int _isOK;
		[ProtoMember(1, IsRequired = true)]
		public int isOK
		{
			get { return _isOK; }
			set { _isOK = value; isOKHasVal = true; }
		}

		public bool isOKSpecified
		{
			get { var val = this.isOK; return isOKHasVal; }
		}
		

		public CG_ENTER_SCENE_OK()
		{
		}
	}
}
