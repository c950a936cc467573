/*
 * Declares three protobuf-net message shapes, and MessageAttribute ties each class to its own
 * message id. Every single-value field sits behind a property whose setter raises a private flag.
 * A matching Specified property reports that flag, so protobuf-net writes a field only after it
 * was assigned through its property. The list fields start as empty lists rather than null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	#region 领取画卷奖励
	[MessageAttribute((ushort)SkywarMessageID.GCGetPaintingReward)]
	[ProtoContract()]
	public class GC_GetPaintingReward
	{
		/// <summary>
		/// Writing this public field directly skips the setter, so PaintingRewDataSpecified stays
		/// false and the value is left out when serialized; assign through PaintingRewData instead.
		/// </summary>
		public SMDPaintingRewData _PaintingRewData;
		[ProtoMember(1, IsRequired = false)]
		public SMDPaintingRewData PaintingRewData
		{
			get { return _PaintingRewData; }
			set
			{
				PaintingRewDataHasVal = true;
				_PaintingRewData = value;
			}
		}
		private bool PaintingRewDataHasVal = false;
		public bool PaintingRewDataSpecified
		{
			// True only when a non-null object was set through the property; assigning null
			// afterwards makes it false again even though the flag stays raised.
			get { return (this.PaintingRewData != null && PaintingRewDataHasVal); }
		}
		public int _Level;
		/// <summary>
		/// 领奖关卡
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public int Level
		{
			get { return _Level; }
			set
			{
				LevelHasVal = true;
				_Level = value;
			}
		}
		private bool LevelHasVal = false;
		public bool LevelSpecified
		{
			// An int is never null, so this equals LevelHasVal alone: setting Level = 0 still
			// marks the field and writes 0 at tag 2.
			get { return (this.Level != null && LevelHasVal); }
		}
		public int _Type;
		/// <summary>
		/// 类型 -》 （1 ： 免费 2：收费）
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
		public int Type
		{
			get { return _Type; }
			set
			{
				TypeHasVal = true;
				_Type = value;
			}
		}
		private bool TypeHasVal = false;
		public bool TypeSpecified
		{
			get { return (this.Type != null && TypeHasVal); }
		}
		/// <summary>
		/// 已领取免费关卡
		/// </summary>
		[ProtoMember(4, TypeName = "Shark.int")]
		public List<int> RewardLevelList = new List<int>();

		/// <summary>
		/// 已经领取付费关卡
		/// </summary>
		[ProtoMember(5, TypeName = "Shark.int")]
		public List<int> PayRewardLevelList = new List<int>();

		/// <summary>
		/// 物品IDList
		/// </summary>
		[ProtoMember(6, TypeName = "Shark.int")]
		public List<int> ItemIdList = new List<int>();  //物品IDList

		/// <summary>
		/// 物品数量
		/// </summary>
		[ProtoMember(7, TypeName = "Shark.int")]
		public List<int> ItemNumList = new List<int>();
	}
	#endregion

	#region 画卷增加经验
	[MessageAttribute((ushort)SkywarMessageID.GCAddPaintingExp)]
	[ProtoContract()]
	public class GC_AddPaintingExp
	{
		public int _PaintingExp;
		[ProtoMember(1, IsRequired = false)]
		public int PaintingExp
		{
			get { return _PaintingExp; }
			set
			{
				PaintingExpHasVal = true;
				_PaintingExp = value;
			}
		}
		private bool PaintingExpHasVal = false;
		public bool PaintingExpSpecified
		{
			get { return (this.PaintingExp != null && PaintingExpHasVal); }
		}
	}
	#endregion

	#region 购买画卷
	[MessageAttribute((ushort)SkywarMessageID.GCPayPainting)]
	[ProtoContract()]
	public class GC_PayPainting
	{
		public int _PaintingPayId;

		[ProtoMember(1, IsRequired = false)]
		public int PaintingPayId
		{
			get { return _PaintingPayId; }
			set
			{
				PaintingPayIdHasVal = true;
				_PaintingPayId = value;
			}
		}
		private bool PaintingPayIdHasVal = false;
		public bool PaintingPayIdSpecified
		{
			get { return (this.PaintingPayId != null && PaintingPayIdHasVal); }
		}
	}
	#endregion
}
