/*
 * Protobuf message holding two required point counts, TotlePoint and UnUsePoint, plus a repeated
 * list of SMDTianFuUnit entries that starts empty.
 */
using System.Collections.Generic;
namespace Shark
{
	[global::MessageAttribute((ushort)1978)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDTianFuData
	{
		#region Val
		public int _TotlePoint;
		/// <summary>
		/// The two counts are stored independently; nothing here keeps UnUsePoint at or below
		/// TotlePoint or relates either count to the list.
		/// </summary>
		public int _UnUsePoint;
		#endregion
		

		#region Get/Set
		[global::ProtoBuf.ProtoMember((int)1, IsRequired = true)]
		public int TotlePoint { get { return this._TotlePoint; } set { this._TotlePoint = value;TotlePointHasVal = true; } }
		bool TotlePointHasVal=false;
		public bool TotlePointSpecified { get { var t = this.TotlePoint; return TotlePointHasVal; } }
		[global::ProtoBuf.ProtoMember((int)2, IsRequired = true)]
		public int UnUsePoint { get { return this._UnUsePoint; } set { this._UnUsePoint = value;UnUsePointHasVal = true; } }
		bool UnUsePointHasVal=false;
		public bool UnUsePointSpecified { get { var t = this.UnUsePoint; return UnUsePointHasVal; } }
		/// <summary>
		/// Each element is a nested SMDTianFuUnit message.
		/// </summary>
		[global::ProtoBuf.ProtoMember((int)3, IsRequired = false,TypeName="Shark.SMDTianFuUnit")]
		public List<global::Shark.SMDTianFuUnit> TianFuUnitList = new List<global::Shark.SMDTianFuUnit>();
		#endregion

	}
}
