/*
 * Message with seven required members and one optional bool. The required members are a 64-bit
 * guid, an int score, server and platform name strings, a 64-bit combat power, an SMDFullUserData
 * object and an int result. Each setter stores the value in its public field and sets a private
 * flag. Each Specified getter returns that flag, and the string and object members also require a
 * non-null value.
 */
using ProtoBuf;
using System;

namespace Shark
{
	[MessageAttribute(884)]
	[ProtoContract()]
	public class GL_UpdatePlayerLadder1v1Score
	{
		public long _Guid;
		public int _Score;
		public string _ServerName;
		public string _PlatformName;
		public long _CombatPower;
		/// <summary>
		/// Holds a reference to the assigned object; the setter stores the reference itself, not a
		/// copy.
		/// </summary>
		public SMDFullUserData _FullUserData;
		public int _Result;
		public bool _IsXinRui;
		[ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get
			{
				return _Guid;
			}
			set 
			{
				_Guid = value;
				GuidHasVal = true;
			}
		}
		public bool GuidSpecified
		{
			get
			{
				var val = Guid;
				return GuidHasVal;		
			}
		}
		[ProtoMember(2, IsRequired = true)]
		public int Score
		{
			get
			{
				return _Score;
			}
			set 
			{
				_Score = value;
				ScoreHasVal = true;
			}
		}
		public bool ScoreSpecified
		{
			get
			{
				var val = Score;
				return ScoreHasVal;		
			}
		}
		[ProtoMember(3, IsRequired = true)]
		public string ServerName
		{
			get
			{
				return _ServerName;
			}
			set 
			{
				_ServerName = value;
				ServerNameHasVal = true;
			}
		}
		public bool ServerNameSpecified
		{
			get
			{
				// A null ServerName counts as unspecified even after assignment.
				return ServerName != null && ServerNameHasVal;		
			}
		}
		[ProtoMember(4, IsRequired = true)]
		public string PlatformName
		{
			get
			{
				return _PlatformName;
			}
			set 
			{
				_PlatformName = value;
				PlatformNameHasVal = true;
			}
		}
		public bool PlatformNameSpecified
		{
			get
			{
				return PlatformName != null && PlatformNameHasVal;		
			}
		}
		[ProtoMember(5, IsRequired = true)]
		public long CombatPower
		{
			get
			{
				return _CombatPower;
			}
			set 
			{
				_CombatPower = value;
				CombatPowerHasVal = true;
			}
		}
		public bool CombatPowerSpecified
		{
			get
			{
				// CombatPower has no null case, so any assigned value, including 0, reports true.
				var val = CombatPower;
				return CombatPowerHasVal;		
			}
		}
		[ProtoMember(6, IsRequired = true)]
		public SMDFullUserData FullUserData
		{
			get
			{
				return _FullUserData;
			}
			set 
			{
				_FullUserData = value;
				FullUserDataHasVal = true;
			}
		}
		public bool FullUserDataSpecified
		{
			get
			{
				// Reference member: assigning null marks the flag, but this still reports false.
				return FullUserData != null && FullUserDataHasVal;		
			}
		}
		[ProtoMember(7, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}
			set 
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get
			{
				var val = Result;
				return ResultHasVal;		
			}
		}
		/// <summary>
		/// The only optional member. Left unset, it reads false and IsXinRuiSpecified stays false,
		/// while IsXinRui = false reports true.
		/// </summary>
		[ProtoMember(8, IsRequired = false)]
		public bool IsXinRui
		{
			get
			{
				return _IsXinRui;
			}
			set 
			{
				_IsXinRui = value;
				IsXinRuiHasVal = true;
			}
		}
		public bool IsXinRuiSpecified
		{
			get
			{
				var val = IsXinRui;
				return IsXinRuiHasVal;		
			}
		}
		/// <summary>
		/// Every flag starts false; only the property setters raise them.
		/// </summary>
		private bool GuidHasVal = false;
		private bool ScoreHasVal = false;
		private bool ServerNameHasVal = false;
		private bool PlatformNameHasVal = false;
		private bool CombatPowerHasVal = false;
		private bool FullUserDataHasVal = false;
		private bool ResultHasVal = false;
		private bool IsXinRuiHasVal = false;
	}
}
