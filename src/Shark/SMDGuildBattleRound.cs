/*
 * Defines a protobuf-net message for one round between a red and a blue guild, each identified by
 * a 64-bit id. It also holds an integer Win, an optional Level, and optional per-side exit flags.
 * Each member keeps a private has-value flag, raised by its setter and exposed through a Specified
 * property for the serializer.
 */
using ProtoBuf;

namespace Shark
{
    [global::MessageAttribute((ushort)1935)]
	[global::ProtoBuf.ProtoContract()]
	public  class SMDGuildBattleRound 
	{
           public long _RedGuild;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long RedGuild
		{
			get { return _RedGuild; }
			set { _RedGuild = value; RedGuildHasVal=true;}
		}
		public bool RedGuildSpecified { get { var x =RedGuild; return RedGuildHasVal ;} }
		 private bool RedGuildHasVal;
           public long _BlueGuild;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long BlueGuild
		{
			get { return _BlueGuild; }
			set { _BlueGuild = value; BlueGuildHasVal=true;}
		}
		public bool BlueGuildSpecified { get { var x =BlueGuild; return BlueGuildHasVal ;} }
		 private bool BlueGuildHasVal;
           /// <summary>
           /// Win is a plain int; the shown code places no range on it, so what each value means is
           /// settled by the code that reads it.
           /// </summary>
           public int _Win;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Win
		{
			get { return _Win; }
			set { _Win = value; WinHasVal=true;}
		}
		public bool WinSpecified { get { var x =Win; return WinHasVal ;} }
		 private bool WinHasVal;
           public int _Level;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int Level
		{
			get { return _Level; }
			set { _Level = value; LevelHasVal=true;}
		}
		public bool LevelSpecified { get { var x =Level; return LevelHasVal ;} }
		 private bool LevelHasVal;
           /// <summary>
           /// The has-value flag is separate from the value, so assigning false still marks
           /// IsRedExit as specified, while writing _IsRedExit directly leaves it unspecified.
           /// </summary>
           public bool _IsRedExit;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public bool IsRedExit
		{
			get { return _IsRedExit; }
			set { _IsRedExit = value; IsRedExitHasVal=true;}
		}
		public bool IsRedExitSpecified { get { var x =IsRedExit; return IsRedExitHasVal ;} }
		 private bool IsRedExitHasVal;
           public bool _IsBlueExit;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public bool IsBlueExit
		{
			get { return _IsBlueExit; }
			set { _IsBlueExit = value; IsBlueExitHasVal=true;}
		}
		public bool IsBlueExitSpecified { get { var x =IsBlueExit; return IsBlueExitHasVal ;} }
		 private bool IsBlueExitHasVal;
	}
}
