/*
 * Protobuf message describing one dropped object: its int objId, a list of 64-bit ownerGuid
 * values, a list of int dropItemIds, X and Z float coordinates, an int LeftTime, an int MonObjId
 * and an optional IsNeedPlayAnim flag. Scalar members follow the setter-and-flag pattern, where
 * the Specified property reports whether the setter has run; the two lists are created empty and
 * are filled in place.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(56)]
	[ProtoContract()]
	public class GC_DROPITEM_INFO
	{
		public GC_DROPITEM_INFO(){}
		
		public int _objId;
		[ProtoMember(1, IsRequired = true)]
		public int objId
		{
			get { return _objId; }
			set { _objId = value; objIdHasVal=true; }
		}
		public bool objIdSpecified
		{
			get { var tmp = objId; return objIdHasVal; }
		}
		private bool objIdHasVal = false;
		
		/// <summary>
		/// Both lists start empty, so a message with no owners or no item ids decodes to empty
		/// lists rather than null.
		/// </summary>
		[ProtoMember(2, TypeName = @"Shark.long")]
		public List<long> ownerGuid = new List<long>();
		
		[ProtoMember(3, TypeName = @"Shark.int")]
		public List<int> dropItemIds = new List<int>();
		
		public float _pos_x;
		[ProtoMember(4, IsRequired = true)]
		public float pos_x
		{
			get { return _pos_x; }
			set { _pos_x = value; pos_xHasVal=true; }
		}
		public bool pos_xSpecified
		{
			get { var tmp = pos_x; return pos_xHasVal; }
		}
		private bool pos_xHasVal = false;
		
		public float _pos_z;
		[ProtoMember(5, IsRequired = true)]
		public float pos_z
		{
			get { return _pos_z; }
			set { _pos_z = value; pos_zHasVal=true; }
		}
		public bool pos_zSpecified
		{
			get { var tmp = pos_z; return pos_zHasVal; }
		}
		private bool pos_zHasVal = false;
		
		public int _LeftTime;
		[ProtoMember(6, IsRequired = true)]
		public int LeftTime
		{
			get { return _LeftTime; }
			set { _LeftTime = value; LeftTimeHasVal=true; }
		}
		public bool LeftTimeSpecified
		{
			get { var tmp = LeftTime; return LeftTimeHasVal; }
		}
		private bool LeftTimeHasVal = false;
		
		public int _MonObjId;
		[ProtoMember(7, IsRequired = true)]
		public int MonObjId
		{
			get { return _MonObjId; }
			set { _MonObjId = value; MonObjIdHasVal=true; }
		}
		public bool MonObjIdSpecified
		{
			get { var tmp = MonObjId; return MonObjIdHasVal; }
		}
		private bool MonObjIdHasVal = false;
		
		/// <summary>
		/// The only optional member; IsNeedPlayAnimSpecified tells an absent flag apart from an
		/// explicit false.
		/// </summary>
		public bool _IsNeedPlayAnim;
		[ProtoMember(8, IsRequired = false)]
		public bool IsNeedPlayAnim
		{
			get { return _IsNeedPlayAnim; }
			set { _IsNeedPlayAnim = value; IsNeedPlayAnimHasVal=true; }
		}
		public bool IsNeedPlayAnimSpecified
		{
			get { var tmp = IsNeedPlayAnim; return IsNeedPlayAnimHasVal; }
		}
		private bool IsNeedPlayAnimHasVal = false;
	}
}
