/*
 * Protobuf message with a required int objId, a list of 64-bit ownerList values, a list of int
 * delIndexs and an optional 64-bit pickupGuid. Both lists start empty; pickupGuidSpecified
 * separates an absent pickupGuid from an explicit 0, since it turns true only when the setter
 * runs.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(57)]
	[ProtoContract()]
	public class GC_UpdateDropItem
	{
		public GC_UpdateDropItem(){}
		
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
		
		[ProtoMember(2, TypeName = @"Shark.long")]
		public List<long> ownerList = new List<long>();
		
		[ProtoMember(3, TypeName = @"Shark.int")]
		public List<int> delIndexs = new List<int>();
		
		public long _pickupGuid;
		[ProtoMember(4, IsRequired = false)]
		public long pickupGuid
		{
			get { return _pickupGuid; }
			set { _pickupGuid = value; pickupGuidHasVal=true; }
		}
		public bool pickupGuidSpecified
		{
			get { var tmp = pickupGuid; return pickupGuidHasVal; }
		}
		private bool pickupGuidHasVal = false;
	}
}
