/*
 * Protobuf contract under message number 1092 returning one SMDJieYuanItemUnit and a list of long
 * values.
 */
using System.Collections.Generic;
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1092))]
	[ProtoContract()]
	public class GC_JieYuanCompound_Ret {
		public SMDJieYuanItemUnit _Item;
		[ProtoMember(1, IsRequired = true)]
		public SMDJieYuanItemUnit Item
		{
			set{
				ItemHasVal = true;
				_Item = value;
			}
			get{
				return _Item;
			}
		}
		/// <summary>
		/// Needs both a non-null Item and an assignment, so setting Item to null leaves this false.
		/// </summary>
		public bool ItemSpecified {
			get { return Item != null && ItemHasVal; }
		}
		private bool ItemHasVal = false;
		[ProtoMember(2, TypeName = "Shark.long")]
		public List<long> GuidList = new List<long>();
	}
}
