/*
 * Request message with one required long mail id; MailGuidSpecified reports whether the MailGuid
 * setter has run on this instance.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 打开邮件
	/// </summary>
	[MessageAttribute((ushort)311)]
	[global::ProtoBuf.ProtoContract]
	public  class CG_OpenMail 
	{

		/// <summary>
		/// Writing this field directly bypasses the flag.
		/// </summary>
		public long _MailGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long MailGuid
		{
			get { return _MailGuid; }
			set 
			{
				this._MailGuid = value;
				MailGuidHasVal = true;
			}
		}
		public bool MailGuidSpecified{
			get { var t =MailGuid; return MailGuidHasVal; }
		}

		private bool MailGuidHasVal = false;
	}
}
