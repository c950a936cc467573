using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// Registered in ProtoNetSerialize.Init; no schema for it ships with the code, so the fields are
	/// the ones its callers read or set, numbered in that order.
	/// </summary>
	[ProtoContract]
	public class CG_QQDaWanKaReward_Ask
	{
		public int _Id;
		private bool IdHasVal = false;
		[ProtoMember(1, IsRequired = false)]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; IdHasVal = true; }
		}
		public bool IdSpecified
		{
			get { return IdHasVal; }
		}
	}
}
