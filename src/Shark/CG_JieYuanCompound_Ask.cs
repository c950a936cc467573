/*
 * Protobuf contract under message number 1091 sending a required int TargetId and a repeated list
 * of long values.
 */
using System.Collections.Generic;
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1091))]
	[ProtoContract()]
	public class CG_JieYuanCompound_Ask {
		public int _TargetId;
		[ProtoMember(1, IsRequired = true)]
		public int TargetId
		{
			set{
				TargetIdHasVal = true;
				_TargetId = value;
			}
			get{
				return _TargetId;
			}
		}
		public bool TargetIdSpecified {
			get { return TargetIdHasVal; }
		}
		private bool TargetIdHasVal = false;
		/// <summary>
		/// The list starts empty, so an untouched message sends no entries.
		/// </summary>
		[ProtoMember(2, TypeName = "Shark.long")]
		public List<long> GuidList = new List<long>();
	}
}
