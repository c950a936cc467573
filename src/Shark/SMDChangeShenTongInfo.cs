/*
 * Protobuf message pairing a required Name string with a repeated integer list, ActiveSkill, which
 * starts empty.
 */
using System;
using System.Collections.Generic;
namespace Shark
{
	[global::MessageAttribute((ushort)1981)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDChangeShenTongInfo
	{
		#region Val
		public System.String _Name;
		#endregion
		

		#region Get/Set
		[global::ProtoBuf.ProtoMember((int)1, IsRequired = true)]
		public System.String Name { get { return this._Name; } set { this._Name = value;NameHasVal = true; } }
		bool NameHasVal=false;
		/// <summary>
		/// Needs both an assignment and a non-null value: setting Name = null raises NameHasVal,
		/// yet this still returns false.
		/// </summary>
		public bool NameSpecified { get { var t = this.Name; return t != null && NameHasVal; } }
		[global::ProtoBuf.ProtoMember((int)2, IsRequired = false,TypeName="Shark.int")]
		public List<global::System.Int32> ActiveSkill = new List<global::System.Int32>();
		#endregion

	}
}
