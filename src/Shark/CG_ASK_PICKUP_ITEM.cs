/*
 * Protobuf message with three required fields: an int objId, an int index and a bool pickupAll.
 * Each setter stores its value and records that the field was assigned, and the matching Specified
 * property returns that record, so a field never set reads as not specified even when its value is
 * 0 or false.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(58)]
	[ProtoContract()]
	public class CG_ASK_PICKUP_ITEM
	{
		public CG_ASK_PICKUP_ITEM(){}
		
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
		
		public int _index;
		[ProtoMember(2, IsRequired = true)]
		public int index
		{
			get { return _index; }
			set { _index = value; indexHasVal=true; }
		}
		public bool indexSpecified
		{
			get { var tmp = index; return indexHasVal; }
		}
		private bool indexHasVal = false;
		
		public bool _pickupAll;
		[ProtoMember(3, IsRequired = true)]
		public bool pickupAll
		{
			get { return _pickupAll; }
			set { _pickupAll = value; pickupAllHasVal=true; }
		}
		public bool pickupAllSpecified
		{
			get { var tmp = pickupAll; return pickupAllHasVal; }
		}
		private bool pickupAllHasVal = false;
	}
}
