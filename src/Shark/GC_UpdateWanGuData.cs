/*
 * Message numbered 1478 holding two optional nested objects, an SMDWanGuQiBaoMissionData as field
 * 1 and an SMDWanGuQiBaoPropData as field 2, either of which may be absent.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1478)]
[global::ProtoBuf.ProtoContract()]
public class GC_UpdateWanGuData
	{
		public   SMDWanGuQiBaoMissionData _vMissionData;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public SMDWanGuQiBaoMissionData vMissionData
		{
			get { return _vMissionData; }
			set { _vMissionData = value; vMissionDataHasVal = true;}
		}
		/// <summary>
		/// True only after the setter has run with a non-null object; assigning null through the
		/// setter leaves it false.
		/// </summary>
		public bool vMissionDataSpecified { get { bool _x = vMissionData != null; return _x && vMissionDataHasVal; } }
		private   bool vMissionDataHasVal = false;
		public   SMDWanGuQiBaoPropData _vPropData;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public SMDWanGuQiBaoPropData vPropData
		{
			get { return _vPropData; }
			set { _vPropData = value; vPropDataHasVal = true;}
		}
		public bool vPropDataSpecified { get { bool _x = vPropData != null; return _x && vPropDataHasVal; } }
		private   bool vPropDataHasVal = false;
}
}
