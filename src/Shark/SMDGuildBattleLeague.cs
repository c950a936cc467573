/*
 * Holds a protobuf-net message pairing an integer Level with a repeated list of 64-bit guild ids;
 * Level is tracked by a has-value flag raised in its setter.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [global::MessageAttribute((ushort)1933)]
	[global::ProtoBuf.ProtoContract()]
	public  class SMDGuildBattleLeague 
	{
           public int _Level;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Level
		{
			get { return _Level; }
			set { _Level = value; LevelHasVal=true;}
		}
		public bool LevelSpecified { get { var x =Level; return LevelHasVal ;} }
		 private bool LevelHasVal;
        /// <summary>
        /// Starts empty and is never null after construction; ids are appended under tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.long")]
		public  global::System.Collections.Generic.List<long> GuildGuid = new global::System.Collections.Generic.List<long>();
	}
}
