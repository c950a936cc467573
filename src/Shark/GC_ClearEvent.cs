/*
 * Protobuf contract under message number 1100 with one required int, EventType, at tag 1.
 */
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1100))]
	[ProtoContract()]
	public class GC_ClearEvent {
		public int _EventType;
		[ProtoMember(1, IsRequired = true)]
		public int EventType
		{
			set{
				EventTypeHasVal = true;
				_EventType = value;
			}
			get{
				return _EventType;
			}
		}
		/// <summary>
		/// True only once EventType has been assigned.
		/// </summary>
		public bool EventTypeSpecified {
			get { return EventTypeHasVal; }
		}
		private bool EventTypeHasVal = false;
	}
}
