/*
 * Protobuf contract under message number 1102 with a required int ObjId and a list of int values,
 * OwnerList, at tag 2.
 */
using System.Collections.Generic;
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1102))]
	[ProtoContract()]
	public class GC_GroupPointOwnerChange {
		public int _ObjId;
		[ProtoMember(1, IsRequired = true)]
		public int ObjId
		{
			set{
				ObjIdHasVal = true;
				_ObjId = value;
			}
			get{
				return _ObjId;
			}
		}
		public bool ObjIdSpecified {
			get { return ObjIdHasVal; }
		}
		private bool ObjIdHasVal = false;
		/// <summary>
		/// Empty by default, and it has no assignment flag.
		/// </summary>
		[ProtoMember(2, TypeName = "Shark.int")]
		public List<int> OwnerList = new List<int>();
	}
}
