/*
 * Request message with a single required integer, Param1, whose setter raises the flag that
 * Param1Specified returns.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 获取指定id的属性
	/// </summary>
	[MessageAttribute((ushort)305)]
	[global::ProtoBuf.ProtoContract]
	public  class CG_GetNewBaseAttr 
	{

		public int _Param1;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Param1
		{
			get { return _Param1; }
			set 
			{
				this._Param1 = value;
				Param1HasVal = true;
			}
		}
		/// <summary>
		/// Zero counts as specified once assigned through the property.
		/// </summary>
		public bool Param1Specified{
			get { var t =Param1; return Param1HasVal; }
		}

		private bool Param1HasVal = false;
	}
}
