/*
 * Wraps one repeated field, SuitStoneList, of SMDSuitStone messages under tag 1; the list starts
 * empty.
 */
using System.Collections.Generic;
namespace Shark
{
	[global::MessageAttribute((ushort)1969)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDSuitData
	{
		#region Get/Set
		[global::ProtoBuf.ProtoMember((int)1, IsRequired = false,TypeName="Shark.SMDSuitStone")]
		public List<global::Shark.SMDSuitStone> SuitStoneList = new List<global::Shark.SMDSuitStone>();
		#endregion

	}
}
