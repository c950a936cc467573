/*
 * Carries two required int ids and a required long ServerTime in protobuf fields 1 to 3, each
 * behind a property that records whether its setter has run.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1131)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_UpdateChiJiSuoQuan
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int NowQuanId
		{
			get { return _NowQuanId; }
			set{ _NowQuanId = value; NowQuanIdHasVal = true;}
		}
		public bool NowQuanIdSpecified
		{
			// NowQuanId is an int, so only NowQuanIdHasVal matters here, and setting it to 0 still
			// counts as specified.
			get { return NowQuanId != null && NowQuanIdHasVal; }
		}
		private bool NowQuanIdHasVal = false;
		public int _NowQuanId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int NextQuanId
		{
			get { return _NextQuanId; }
			set{ _NextQuanId = value; NextQuanIdHasVal = true;}
		}
		public bool NextQuanIdSpecified
		{
			get { return NextQuanId != null && NextQuanIdHasVal; }
		}
		private bool NextQuanIdHasVal = false;
		/// <summary>
		/// Public, so it can be filled without the setter and without raising its flag.
		/// </summary>
		public int _NextQuanId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public long ServerTime
		{
			get { return _ServerTime; }
			set{ _ServerTime = value; ServerTimeHasVal = true;}
		}
		public bool ServerTimeSpecified
		{
			get { return ServerTime != null && ServerTimeHasVal; }
		}
		private bool ServerTimeHasVal = false;
		public long _ServerTime;
	}
}
