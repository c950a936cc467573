/*
 * Request numbered 1479 carrying a required bool IsFreeChallenge as field 1 and a required int
 * ChallengeId as field 2.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1479)]
[global::ProtoBuf.ProtoContract()]
public class CG_RequestZhanJiaChallenge
	{
		public   bool _IsFreeChallenge;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public bool IsFreeChallenge
		{
			get { return _IsFreeChallenge; }
			set { _IsFreeChallenge = value; IsFreeChallengeHasVal = true;}
		}
		/// <summary>
		/// Assigning false still raises the flag, so Specified reads true; only an instance whose
		/// setter never ran reports false here.
		/// </summary>
		public bool IsFreeChallengeSpecified { get { bool _x = IsFreeChallenge != null; return _x && IsFreeChallengeHasVal; } }
		private   bool IsFreeChallengeHasVal = false;
		public   int _ChallengeId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ChallengeId
		{
			get { return _ChallengeId; }
			set { _ChallengeId = value; ChallengeIdHasVal = true;}
		}
		public bool ChallengeIdSpecified { get { bool _x = ChallengeId != null; return _x && ChallengeIdHasVal; } }
		private   bool ChallengeIdHasVal = false;
}
}
