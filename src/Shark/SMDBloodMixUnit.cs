/*
 * Pairs an int Id with an int Level as a protobuf-net contract under tags 1 and 2, and is the
 * element type of SMDBloodData.BloodMixList. Setters flag assignment for the Specified properties.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)1919)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDBloodMixUnit
	{
		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set 
			{ 
				 _Id = value;
				 IdHasVal = true;
			}
		}
		public bool IdSpecified
		 {
			 get { var tmp = Id; return IdHasVal; }
		 }

		public int _Level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get { return _Level; }
			set 
			{ 
				 _Level = value;
				 LevelHasVal = true;
			}
		}
		public bool LevelSpecified
		 {
			 get { var tmp = Level; return LevelHasVal; }
		 }

		private bool IdHasVal = false;
		private bool LevelHasVal = false;
	}
}
