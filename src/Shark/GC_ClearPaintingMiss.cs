/*
 * Message numbered 1496 wrapping one optional SMDZhanJiaPainting object;
 * ZhanJiaPaintingDataSpecified is true only once the setter has run with a non-null reference.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1496)]
[global::ProtoBuf.ProtoContract()]
public class GC_ClearPaintingMiss
	{
		public   SMDZhanJiaPainting _ZhanJiaPaintingData;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public SMDZhanJiaPainting ZhanJiaPaintingData
		{
			get { return _ZhanJiaPaintingData; }
			set { _ZhanJiaPaintingData = value; ZhanJiaPaintingDataHasVal = true;}
		}
		public bool ZhanJiaPaintingDataSpecified { get { bool _x = ZhanJiaPaintingData != null; return _x && ZhanJiaPaintingDataHasVal; } }
		private   bool ZhanJiaPaintingDataHasVal = false;
}
}
