/*
 * Request numbered 1497 with one optional int Level, whose setter flags it so LevelSpecified turns
 * true once it is assigned, including to 0.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1497)]
[global::ProtoBuf.ProtoContract()]
public class CG_BuyPaintingLevel
	{
		public   int _Level;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int Level
		{
			get { return _Level; }
			set { _Level = value; LevelHasVal = true;}
		}
		public bool LevelSpecified { get { bool _x = Level != null; return _x && LevelHasVal; } }
		private   bool LevelHasVal = false;
}
}
