/*
 * Defines a protobuf-net message carrying activity results: eight scalar fields plus a repeated
 * list of ints. Each scalar follows one pattern. A public backing field holds the value. A
 * property setter stores it and raises a private has-value flag. A read-only XSpecified property
 * reports that flag, and protobuf-net consults it to decide whether to write the member. The class
 * has no other logic.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [global::MessageAttribute((ushort)1938)]
	[global::ProtoBuf.ProtoContract()]
	public  class ActivityData 
	{
           /// <summary>
           /// Writing this public field directly bypasses the setter, so AnswerOneSpecified stays
           /// false; assign through the property when the value must count as set.
           /// </summary>
           public int _AnswerOne;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int AnswerOne
		{
			get { return _AnswerOne; }
			// Any assignment marks the field as set, including the default 0, so a zero written
			// through the property is still reported as specified.
			set { _AnswerOne = value; AnswerOneHasVal=true;}
		}
		/// <summary>
		/// False on a new instance until the setter runs; protobuf-net assigns decoded values
		/// through the property, so a field read from the wire sets the flag.
		/// </summary>
		public bool AnswerOneSpecified { get { var x =AnswerOne; return AnswerOneHasVal ;} }
		 private bool AnswerOneHasVal;
           public int _AnswerTwo;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int AnswerTwo
		{
			get { return _AnswerTwo; }
			set { _AnswerTwo = value; AnswerTwoHasVal=true;}
		}
		public bool AnswerTwoSpecified { get { var x =AnswerTwo; return AnswerTwoHasVal ;} }
		 private bool AnswerTwoHasVal;
           /// <summary>
           /// GainExp is the only 64-bit field here; tag 3 must stay fixed, since the wire format
           /// matches members by number, not by name.
           /// </summary>
           public long _GainExp;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public long GainExp
		{
			get { return _GainExp; }
			set { _GainExp = value; GainExpHasVal=true;}
		}
		public bool GainExpSpecified { get { var x =GainExp; return GainExpHasVal ;} }
		 private bool GainExpHasVal;
           public int _GainMoney;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int GainMoney
		{
			get { return _GainMoney; }
			set { _GainMoney = value; GainMoneyHasVal=true;}
		}
		public bool GainMoneySpecified { get { var x =GainMoney; return GainMoneyHasVal ;} }
		 private bool GainMoneyHasVal;
           public int _CorrectAnswerNum;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int CorrectAnswerNum
		{
			get { return _CorrectAnswerNum; }
			set { _CorrectAnswerNum = value; CorrectAnswerNumHasVal=true;}
		}
		public bool CorrectAnswerNumSpecified { get { var x =CorrectAnswerNum; return CorrectAnswerNumHasVal ;} }
		 private bool CorrectAnswerNumHasVal;
           public int _ActivityScore;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int ActivityScore
		{
			get { return _ActivityScore; }
			set { _ActivityScore = value; ActivityScoreHasVal=true;}
		}
		public bool ActivityScoreSpecified { get { var x =ActivityScore; return ActivityScoreHasVal ;} }
		 private bool ActivityScoreHasVal;
           public int _Rank;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int Rank
		{
			get { return _Rank; }
			set { _Rank = value; RankHasVal=true;}
		}
		public bool RankSpecified { get { var x =Rank; return RankHasVal ;} }
		 private bool RankHasVal;
        /// <summary>
        /// Repeated field 8 starts as an empty list, so it is never null after construction;
        /// elements are appended rather than assigned, and an empty list contributes no entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, TypeName = "Shark.int")]
		public  global::System.Collections.Generic.List<int> AnswerNum = new global::System.Collections.Generic.List<int>();

           public int _Level;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true)]
		public int Level
		{
			get { return _Level; }
			set { _Level = value; LevelHasVal=true;}
		}
		public bool LevelSpecified { get { var x =Level; return LevelHasVal ;} }
		 private bool LevelHasVal;
	}
}
