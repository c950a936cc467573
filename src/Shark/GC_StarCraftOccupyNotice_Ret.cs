using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// Registered in ProtoNetSerialize.Init; no schema for it ships with the code, so the fields are
	/// the ones its callers read or set, numbered in that order.
	/// </summary>
	[ProtoContract]
	public class GC_StarCraftOccupyNotice_Ret
	{
		[ProtoMember(1)]
		public List<SMDStarCraftOccupy> StarCraftOccupyList = new List<SMDStarCraftOccupy>();
	}
}
