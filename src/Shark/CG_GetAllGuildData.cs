/*
 * Request message with one optional string field; blankSpecified reports it only when it was
 * assigned a non-null value through the property.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 拉取所有公会数据
	/// </summary>
	[MessageAttribute((ushort)283)]
	[global::ProtoBuf.ProtoContract]
	public  class CG_GetAllGuildData 
	{

		public string _blank;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public string blank
		{
			get { return _blank; }
			set 
			{
				this._blank = value;
				blankHasVal = true;
			}
		}

		/// <summary>
		/// Assigning null raises the flag but still returns false here.
		/// </summary>
		public bool blankSpecified{
			get { return blank!=null && blankHasVal; }
		}

		private bool blankHasVal = false;
	}
}
