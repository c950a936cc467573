/*
 * Request numbered 1500 holding two optional ints, TabId as field 1 and Type as field 2, each with
 * its own flag so either can be set without the other.
 */
using ProtoBuf;
using System;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1500)]
[global::ProtoBuf.ProtoContract()]
public class CG_GetPaintingReward
	{
		public   int _TabId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int TabId
		{
			get { return _TabId; }
			set { _TabId = value; TabIdHasVal = true;}
		}
		public bool TabIdSpecified { get { bool _x = TabId != null; return _x && TabIdHasVal; } }
		private   bool TabIdHasVal = false;
		public   int _Type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int Type
		{
			get { return _Type; }
			set { _Type = value; TypeHasVal = true;}
		}
		/// <summary>
		/// After Type = 0, TypeSpecified becomes true; left untouched, it stays false.
		/// </summary>
		public bool TypeSpecified { get { bool _x = Type != null; return _x && TypeHasVal; } }
		private   bool TypeHasVal = false;
}
}
