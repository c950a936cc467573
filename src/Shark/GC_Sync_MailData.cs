/*
 * Sync message carrying a list of SMDMailData and an optional integer Type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// type
	/// 1:同步所有数据
	/// 2:随机同步一份数据
	/// </summary>
	[MessageAttribute((ushort)309)]
	[global::ProtoBuf.ProtoContract]
	public  class GC_Sync_MailData 
	{

		public int _Type;
		/// <summary>
		/// Type is tag 2 even though it is declared first; the list is tag 1, and only the tag
		/// numbers decide the encoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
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
			get { var t =Type; return TypeHasVal; }
		}

		private bool TypeHasVal = false;
		/// <summary>
		/// Starts empty and has no presence flag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default,TypeName="Shark.SMDMailData")]
		public List<SMDMailData> Mails = new List<SMDMailData>();
	}
}
