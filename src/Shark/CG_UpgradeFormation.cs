/*
 * Request message carrying one required integer Type under protobuf tag 1; TypeSpecified reports
 * whether the Type setter has run.
 */
using System;
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 升级公会阵法
	/// </summary>
	[MessageAttribute((ushort)301)]
	[global::ProtoBuf.ProtoContract]
	public  class CG_UpgradeFormation 
	{

		public int _Type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set 
			{
				this._Type = value;
				TypeHasVal = true;
			}
		}
		public bool TypeSpecified{
			// Type = 0 still reports true.
			get { var t =Type; return TypeHasVal; }
		}

		private bool TypeHasVal = false;
	}
}
