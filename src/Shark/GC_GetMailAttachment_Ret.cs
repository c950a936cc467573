/*
 * Reply message with three protobuf fields: a required result code, a required single SMDMailData,
 * and a repeated list of SMDMailAttachment entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 请求附件回包
	/// </summary>
	[MessageAttribute((ushort)314)]
	[global::ProtoBuf.ProtoContract]
	public  class GC_GetMailAttachment_Ret 
	{

		public int _Result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get { return _Result; }
			set 
			{
				this._Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified{
			get { var t =Result; return ResultHasVal; }
		}

		private bool ResultHasVal = false;
		public SMDMailData _MailData;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public SMDMailData MailData
		{
			get { return _MailData; }
			set 
			{
				this._MailData = value;
				MailDataHasVal = true;
			}
		}
		/// <summary>
		/// MailData starts null, so this reports false until a non-null value goes through the
		/// setter.
		/// </summary>
		public bool MailDataSpecified{
			get { return MailData!=null && MailDataHasVal; }
		}

		private bool MailDataHasVal = false;
		/// <summary>
		/// Unlike MailData, this list exists from construction and has no presence flag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default,TypeName="Shark.SMDMailAttachment")]
		public List<SMDMailAttachment> MailAttachments = new List<SMDMailAttachment>();
	}
}
