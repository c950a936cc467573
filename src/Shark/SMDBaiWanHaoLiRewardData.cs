/*
 * Holds a protobuf-net message pairing a string Name with an integer RewardIndex, each tracked by
 * a has-value flag that its setter raises.
 */
using ProtoBuf;

namespace Shark
{
    [global::MessageAttribute((ushort)1943)]
	[global::ProtoBuf.ProtoContract()]
	public  class SMDBaiWanHaoLiRewardData 
	{
           public string _Name;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; NameHasVal=true;}
		}
		/// <summary>
		/// Unlike the int members, Name reports unspecified when it is null, even if it was
		/// assigned, so a null string is omitted rather than written.
		/// </summary>
		public bool NameSpecified { get { var x =Name; return x!=null && NameHasVal ;} }
		 private bool NameHasVal;
           public int _RewardIndex;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int RewardIndex
		{
			get { return _RewardIndex; }
			set { _RewardIndex = value; RewardIndexHasVal=true;}
		}
		public bool RewardIndexSpecified { get { var x =RewardIndex; return RewardIndexHasVal ;} }
		 private bool RewardIndexHasVal;
	}
}
