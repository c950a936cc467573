/*
 * Protobuf contract under message number 1104 that packs ten members into one message: five
 * required ints, each with an assignment flag, and five lists, one of ints and four of SMD types.
 * Tags run 1 through 10 with scalars and lists interleaved, so the order of members matches their
 * tags.
 */
using System.Collections.Generic;
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1104))]
	[ProtoContract()]
	public class GC_SyncXingHunData {
		public int _XingHunLvl;
		[ProtoMember(1, IsRequired = true)]
		public int XingHunLvl
		{
			set{
				XingHunLvlHasVal = true;
				_XingHunLvl = value;
			}
			get{
				return _XingHunLvl;
			}
		}
		public bool XingHunLvlSpecified {
			get { return XingHunLvlHasVal; }
		}
		private bool XingHunLvlHasVal = false;
		public int _XingHunExp;
		[ProtoMember(2, IsRequired = true)]
		public int XingHunExp
		{
			set{
				XingHunExpHasVal = true;
				_XingHunExp = value;
			}
			get{
				return _XingHunExp;
			}
		}
		public bool XingHunExpSpecified {
			get { return XingHunExpHasVal; }
		}
		private bool XingHunExpHasVal = false;
		/// <summary>
		/// List members carry no flag, so an absent field shows up as an empty list.
		/// </summary>
		[ProtoMember(3, TypeName = "Shark.int")]
		public List<int> XingHunUnitList = new List<int>();
		/// <summary>
		/// Tag 4 follows the list at tag 3; the tags are what go on the wire, so reordering members
		/// in the class changes nothing, but changing a tag number would no longer match peers
		/// using the old number.
		/// </summary>
		public int _XingHunSelectId;
		[ProtoMember(4, IsRequired = true)]
		public int XingHunSelectId
		{
			set{
				XingHunSelectIdHasVal = true;
				_XingHunSelectId = value;
			}
			get{
				return _XingHunSelectId;
			}
		}
		public bool XingHunSelectIdSpecified {
			get { return XingHunSelectIdHasVal; }
		}
		private bool XingHunSelectIdHasVal = false;
		/// <summary>
		/// Element type SMDZhuanTelvarelUnitData must itself be a protobuf contract for this list to
		/// serialize.
		/// </summary>
		[ProtoMember(5, TypeName = "Shark.SMDZhuanTelvarelUnitData")]
		public List<SMDZhuanTelvarelUnitData> ZhuanTelvarelList = new List<SMDZhuanTelvarelUnitData>();
		public int _ZhuanTelvarelPoint;
		[ProtoMember(6, IsRequired = true)]
		public int ZhuanTelvarelPoint
		{
			set{
				ZhuanTelvarelPointHasVal = true;
				_ZhuanTelvarelPoint = value;
			}
			get{
				return _ZhuanTelvarelPoint;
			}
		}
		public bool ZhuanTelvarelPointSpecified {
			get { return ZhuanTelvarelPointHasVal; }
		}
		private bool ZhuanTelvarelPointHasVal = false;
		/// <summary>
		/// TeZhiBagList and TeZhiEquipList share the element type SMDTeZhiItem but sit at separate
		/// tags, 7 and 8.
		/// </summary>
		[ProtoMember(7, TypeName = "Shark.SMDTeZhiItem")]
		public List<SMDTeZhiItem> TeZhiBagList = new List<SMDTeZhiItem>();
		[ProtoMember(8, TypeName = "Shark.SMDTeZhiItem")]
		public List<SMDTeZhiItem> TeZhiEquipList = new List<SMDTeZhiItem>();
		[ProtoMember(9, TypeName = "Shark.SMDTeZhiStrengthenData")]
		public List<SMDTeZhiStrengthenData> StrengthenData = new List<SMDTeZhiStrengthenData>();
		/// <summary>
		/// Last member, at tag 10; like the other required ints it reads as 0 until assigned, so
		/// check TeZhiPointSpecified.
		/// </summary>
		public int _TeZhiPoint;
		[ProtoMember(10, IsRequired = true)]
		public int TeZhiPoint
		{
			set{
				TeZhiPointHasVal = true;
				_TeZhiPoint = value;
			}
			get{
				return _TeZhiPoint;
			}
		}
		public bool TeZhiPointSpecified {
			get { return TeZhiPointHasVal; }
		}
		private bool TeZhiPointHasVal = false;
	}
}
