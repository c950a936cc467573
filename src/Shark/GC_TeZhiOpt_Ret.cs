/*
 * Protobuf contract under message number 1108 returning a required int Type and three optional
 * object members: a TeZhiItem, a StrengthenData and a RemoveTeZhiItem. Each object's Specified
 * property needs both an assignment and a non-null value, so a sender can fill only the parts that
 * apply.
 */
using System;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1108))]
	[ProtoContract()]
	public class GC_TeZhiOpt_Ret {
		public int _Type;
		[ProtoMember(1, IsRequired = true)]
		public int Type
		{
			set{
				TypeHasVal = true;
				_Type = value;
			}
			get{
				return _Type;
			}
		}
		public bool TypeSpecified {
			get { return TypeHasVal; }
		}
		private bool TypeHasVal = false;
		public SMDTeZhiItem _TeZhiItem;
		[ProtoMember(2, IsRequired = false)]
		public SMDTeZhiItem TeZhiItem
		{
			set{
				TeZhiItemHasVal = true;
				_TeZhiItem = value;
			}
			get{
				return _TeZhiItem;
			}
		}
		public bool TeZhiItemSpecified {
			// Uses this.TeZhiItem, which reads the same backing field as the other checks, so
			// assigning null reports false here too.
			get { return this.TeZhiItem != null && TeZhiItemHasVal; }
		}
		private bool TeZhiItemHasVal = false;
		public SMDTeZhiStrengthenData _StrengthenData;
		[ProtoMember(3, IsRequired = false)]
		public SMDTeZhiStrengthenData StrengthenData
		{
			set{
				StrengthenDataHasVal = true;
				_StrengthenData = value;
			}
			get{
				return _StrengthenData;
			}
		}
		public bool StrengthenDataSpecified {
			get { return StrengthenData != null && StrengthenDataHasVal; }
		}
		private bool StrengthenDataHasVal = false;
		public SMDTeZhiItem _RemoveTeZhiItem;
		[ProtoMember(4, IsRequired = false)]
		public SMDTeZhiItem RemoveTeZhiItem
		{
			set{
				RemoveTeZhiItemHasVal = true;
				_RemoveTeZhiItem = value;
			}
			get{
				return _RemoveTeZhiItem;
			}
		}
		/// <summary>
		/// RemoveTeZhiItem shares the SMDTeZhiItem type with TeZhiItem but is a separate member at
		/// tag 4.
		/// </summary>
		public bool RemoveTeZhiItemSpecified {
			get { return RemoveTeZhiItem != null && RemoveTeZhiItemHasVal; }
		}
		private bool RemoveTeZhiItemHasVal = false;
	}
}
