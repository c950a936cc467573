/*
 * Holds a Level and Exp pair plus a list of SMDBloodMixUnit entries under protobuf-net tags 1 to
 * 3. Setters flag assignment for the Specified properties.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)1918)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDBloodData
	{
		public int _Level;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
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

		public int _Exp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Exp
		{
			get { return _Exp; }
			set 
			{ 
				 _Exp = value;
				 ExpHasVal = true;
			}
		}
		public bool ExpSpecified
		 {
			 get { var tmp = Exp; return ExpHasVal; }
		 }

		private bool LevelHasVal = false;
		private bool ExpHasVal = false;
		/// <summary>
		/// Starts empty and accepts repeated Ids; nothing here merges entries that share an Id.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDBloodMixUnit")]
		public List<global::Shark.SMDBloodMixUnit> BloodMixList = new List<global::Shark.SMDBloodMixUnit>();
	}
}
