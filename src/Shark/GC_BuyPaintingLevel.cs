/*
 * Message numbered 1498 with one optional int Level, the same shape as the request numbered 1497;
 * Level is flagged when set.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1498)]
[global::ProtoBuf.ProtoContract()]
public class GC_BuyPaintingLevel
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
