/*
 * Protobuf contract under message number 1103 with one required int TagId at tag 1.
 */
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1103))]
	[ProtoContract()]
	public class GC_UpdateShenWangYouLeChangStage {
		public int _TagId;
		[ProtoMember(1, IsRequired = true)]
		public int TagId
		{
			set{
				TagIdHasVal = true;
				_TagId = value;
			}
			get{
				return _TagId;
			}
		}
		/// <summary>
		/// False until TagId is assigned.
		/// </summary>
		public bool TagIdSpecified {
			get { return TagIdHasVal; }
		}
		private bool TagIdHasVal = false;
	}
}
