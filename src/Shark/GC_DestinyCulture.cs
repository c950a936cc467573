/*
 * Defines message 1283 with an optional int CultureId at field 1 and a repeated int list,
 * DestinyCultureList, at field 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1283)]
	[global::ProtoBuf.ProtoContract]
	public class GC_DestinyCulture
	{
		private bool CultureIdHasVal = false;

		public int _CultureId;

		/// <summary>
		/// Starts empty and has no flag; its count alone shows whether any entries arrived.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
		public List<int> DestinyCultureList = new List<int>();

		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int CultureId
		{
			get
			{
				return _CultureId;
			}
			set
			{
				_CultureId = value;
				CultureIdHasVal = true;
			}
		}

		public bool CultureIdSpecified
		{
			get
			{
				_ = CultureId;
				return CultureIdHasVal;
			}
		}
	}
}
