/*
 * Defines message 1284 with a repeated RelicShopData list at field 1 and an optional int RefStatus
 * at field 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1284)]
	[global::ProtoBuf.ProtoContract]
	public class GC_RefJalsaBexRelicData
	{
		private bool RefStatusHasVal = false;

		public int _RefStatus;

		/// <summary>
		/// Starts empty, so the list is usable at once; its entries are the same RelicShopData type
		/// that message 1286 carries singly.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.RelicShopData")]
		public List<global::Shark.RelicShopData> RelicShopDataList = new List<global::Shark.RelicShopData>();

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int RefStatus
		{
			get
			{
				return _RefStatus;
			}
			set
			{
				_RefStatus = value;
				RefStatusHasVal = true;
			}
		}

		public bool RefStatusSpecified
		{
			get
			{
				_ = RefStatus;
				return RefStatusHasVal;
			}
		}
	}
}
