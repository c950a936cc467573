/*
 * Holds one friend-list entry as flat properties, filled either from a SMDFriendUnit message,
 * whose Member fields are copied out by InitData, or from a LitJson object read key by key. Two
 * entries are equal when their Guid matches, so list lookups and hash sets treat records for the
 * same player as one even when level, online state or other fields differ.
 */
using LitJson;
using Shark;
using System;
using System.Collections;
using UnityEngine;

public class FriendUnit
{
	public int Group
	{
		get;
		set;
	}

	public int Type
	{
		get;
		set;
	}

	public int FriendPoint
	{
		get;
		set;
	}

	public long Guid
	{
		get;
		set;
	}

	public int Level
	{
		get;
		set;
	}

	public int Menpai
	{
		get;
		set;
	}

	public string Name
	{
		get;
		set;
	}

	public int Portrait
	{
		get;
		set;
	}

	public long GulidId
	{
		get;
		set;
	}

	public bool IsOnline
	{
		get;
		set;
	}

	public bool IsSelect
	{
		get;
		set;
	}

	public int ObjId
	{
		get;
		set;
	}

	public bool IsHaveNoReadMsg
	{
		get;
		set;
	}

	public bool IsVerif
	{
		get;
		set;
	}

	public string GuildName
	{
		get;
		set;
	}

	public int RealmLvl
	{
		get;
		set;
	}

	public int Sex
	{
		get;
		set;
	}

	public FriendUnit(SMDFriendUnit vSmdFriendUnit)
	{
		InitData(vSmdFriendUnit);
	}

	/// <summary>
	/// Copies Group, Type, FriendPoint and IsVerif from the message itself and the rest from
	/// Member. Calling it again on an existing instance overwrites every property except IsSelect
	/// and IsHaveNoReadMsg.
	/// </summary>
	public void InitData(SMDFriendUnit vSmdFriendUnit)
	{
		Group = vSmdFriendUnit.Group;
		Type = vSmdFriendUnit.Type;
		FriendPoint = vSmdFriendUnit.FriendPoint;
		Guid = vSmdFriendUnit.Member.Guid;
		Level = vSmdFriendUnit.Member.Level;
		Menpai = vSmdFriendUnit.Member.Menpai;
		Name = vSmdFriendUnit.Member.Name;
		Portrait = vSmdFriendUnit.Member.Portrait;
		GulidId = vSmdFriendUnit.Member.GuildId;
		IsOnline = vSmdFriendUnit.Member.isOnline;
		ObjId = vSmdFriendUnit.Member.ObjId;
		IsVerif = vSmdFriendUnit.IsVerif;
		GuildName = vSmdFriendUnit.Member.Guildname;
		RealmLvl = vSmdFriendUnit.Member.ReamlLevel;
		Sex = vSmdFriendUnit.Member.Sex;
	}

	/// <summary>
	/// Each value is read through ToString and then Convert, so a key holding a number or a numeric
	/// string both parse. Keys such as MenPai, IsOnLine and IsVerrf are spelled differently from
	/// the properties and must match the JSON exactly as written here.
	/// </summary>
	public FriendUnit(JsonData vData)
	{
		Group = Convert.ToInt32(vData["Group"].ToString());
		Type = Convert.ToInt32(vData["Type"].ToString());
		FriendPoint = Convert.ToInt32(vData["FriendPoint"].ToString());
		Guid = Convert.ToInt64(vData["Guid"].ToString());
		Level = Convert.ToInt32(vData["Level"].ToString());
		Menpai = Convert.ToInt32(vData["MenPai"].ToString());
		Name = vData["Name"].ToString();
		Portrait = Convert.ToInt32(vData["Portrait"].ToString());
		GulidId = Convert.ToInt64(vData["GulidId"].ToString());
		IsOnline = Convert.ToBoolean(vData["IsOnLine"].ToString());
		ObjId = Convert.ToInt32(vData["ObjId"].ToString());
		IsVerif = Convert.ToBoolean(vData["IsVerrf"].ToString());
		// The whole object is serialized and searched as text for RealmLvl. When that text is
		// absent, a record gets RealmLvl 1 rather than the int default 0.
		if (vData.ToJson().Contains("RealmLvl"))
		{
			RealmLvl = Convert.ToInt32(vData["RealmLvl"].ToString());
		}
		else
		{
			RealmLvl = 1;
		}
		if (vData["GuildName"] != null)
		{
			GuildName = vData["GuildName"].ToString();
		}
		else
		{
			GuildName = string.Empty;
		}
		// Sex is read only when the key exists; otherwise it keeps the int default 0.
		if (((IDictionary)vData).Contains("Sex"))
		{
			Sex = Convert.ToInt32(vData["Sex"].ToString());
		}
	}

	/// <summary>
	/// Identity rests on Guid alone, and the exact-type check means an instance of a derived type
	/// never equals a FriendUnit.
	/// </summary>
	public override bool Equals(object obj)
	{
		if (obj == null || GetType() != obj.GetType())
		{
			return false;
		}
		return Guid == ((FriendUnit)obj).Guid;
	}

	/// <summary>
	/// The hash comes from Guid, so two equal records hash the same and hash-based collections
	/// treat them as the same key.
	/// </summary>
	public override int GetHashCode()
	{
		return Guid.GetHashCode();
	}
}
