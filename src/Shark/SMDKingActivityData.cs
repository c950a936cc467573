/*
 * Protobuf message with three required scalar fields, KingGuid, GradePoint and KingName, and an
 * optional repeated list of 64-bit ids, MoBaiGuidList.
 */
using System;
using System.Collections.Generic;
namespace Shark
{
	[global::MessageAttribute((ushort)1977)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDKingActivityData
	{
		#region Val
		public long _KingGuid;
		public int _GradePoint;
		/// <summary>
		/// The KingName backing field starts null, so its Specified property stays false until a
		/// non-null name is assigned through the property.
		/// </summary>
		public System.String _KingName;
		#endregion
		

		#region Get/Set
		[global::ProtoBuf.ProtoMember((int)1, IsRequired = true)]
		public long KingGuid { get { return this._KingGuid; } set { this._KingGuid = value;KingGuidHasVal = true; } }
		bool KingGuidHasVal=false;
		public bool KingGuidSpecified { get { var t = this.KingGuid; return KingGuidHasVal; } }
		[global::ProtoBuf.ProtoMember((int)2, IsRequired = true)]
		public int GradePoint { get { return this._GradePoint; } set { this._GradePoint = value;GradePointHasVal = true; } }
		bool GradePointHasVal=false;
		public bool GradePointSpecified { get { var t = this.GradePoint; return GradePointHasVal; } }
		/// <summary>
		/// Tag 3 sits between scalar tags 2 and 4. Tag numbers, not declaration order, identify
		/// fields on the wire, so renumbering breaks compatibility with existing data.
		/// </summary>
		[global::ProtoBuf.ProtoMember((int)3, IsRequired = false,TypeName="Shark.long")]
		public List<global::System.Int64> MoBaiGuidList = new List<global::System.Int64>();
		[global::ProtoBuf.ProtoMember((int)4, IsRequired = true)]
		public System.String KingName { get { return this._KingName; } set { this._KingName = value;KingNameHasVal = true; } }
		bool KingNameHasVal=false;
		public bool KingNameSpecified { get { var t = this.KingName; return t != null && KingNameHasVal; } }
		#endregion

	}
}
