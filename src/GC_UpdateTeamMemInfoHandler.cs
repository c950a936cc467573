/*
 * Applies a partial update to one team member, and does nothing if the guid is not a current
 * member. Each field is copied only when the message marks it specified, so absent fields keep
 * their values. A flag records whether certain look-related fields changed, and the update event
 * carries the guid and that flag. A change of team ship state also posts a tip and a chat line.
 */
using Shark;

internal class GC_UpdateTeamMemInfoHandler
{
	public static void Execute(object msg)
	{
		GC_UpdateTeamMemInfo gC_UpdateTeamMemInfo = msg as GC_UpdateTeamMemInfo;
		if (gC_UpdateTeamMemInfo == null)
		{
			return;
		}
		TeamManager teamManager = GameManager.gameManager.TeamManager;
		if (teamManager == null)
		{
			return;
		}
		TeamMemberUnit memberByGuid = teamManager.GetMemberByGuid(gC_UpdateTeamMemInfo.UserGuid);
		if (memberByGuid == null)
		{
			return;
		}
		// Set by avatar colour, model, weapon, star count, wing and MenPai changes. Level, realm,
		// HP, online, scene, hair, face data and sex leave it false.
		bool param = false;
		if (gC_UpdateTeamMemInfo.LevelSpecified)
		{
			memberByGuid.Level = gC_UpdateTeamMemInfo.Level;
		}
		if (gC_UpdateTeamMemInfo.RealmSpecified)
		{
			memberByGuid.Realm = gC_UpdateTeamMemInfo.Realm;
		}
		if (gC_UpdateTeamMemInfo.AvatarColorChangeSpecified)
		{
			memberByGuid.AvatarColorInfo = gC_UpdateTeamMemInfo.AvatarColorInfo;
			param = true;
		}
		if (gC_UpdateTeamMemInfo.ModelIdSpecified)
		{
			memberByGuid.ModelId = gC_UpdateTeamMemInfo.ModelId;
			param = true;
		}
		if (gC_UpdateTeamMemInfo.WeaponIdSpecified)
		{
			memberByGuid.WeaponId = gC_UpdateTeamMemInfo.WeaponId;
			param = true;
		}
		if (gC_UpdateTeamMemInfo.CurHpSpecified)
		{
			memberByGuid.CurHp = gC_UpdateTeamMemInfo.CurHp;
		}
		if (gC_UpdateTeamMemInfo.MaxHpSpecified)
		{
			memberByGuid.MaxHp = gC_UpdateTeamMemInfo.MaxHp;
		}
		if (gC_UpdateTeamMemInfo.OnLineSpecified)
		{
			memberByGuid.Online = gC_UpdateTeamMemInfo.OnLine;
		}
		if (gC_UpdateTeamMemInfo.SceneClassIdSpecified)
		{
			memberByGuid.SceneClassId = gC_UpdateTeamMemInfo.SceneClassId;
		}
		if (gC_UpdateTeamMemInfo.SceneInstIdSpecified)
		{
			memberByGuid.SceneInstId = gC_UpdateTeamMemInfo.SceneInstId;
		}
		if (gC_UpdateTeamMemInfo.InTeamShipSpecified)
		{
			memberByGuid.InTeamShip = gC_UpdateTeamMemInfo.InTeamShip;
			// The announcement is skipped only when OnJoinSend is both specified and true. For
			// example, InTeamShip true with no OnJoinSend shows 1040, and InTeamShip false shows
			// 1041.
			if (!gC_UpdateTeamMemInfo.OnJoinSendSpecified || (gC_UpdateTeamMemInfo.OnJoinSendSpecified && !gC_UpdateTeamMemInfo.OnJoinSend))
			{
				if (memberByGuid.InTeamShip)
				{
					MessageTipManager.ShowTips(1040, new object[]
					{
						memberByGuid.Name
					});
					ChatTool.AddTeamInfoChat(1040, new object[]
					{
						memberByGuid.Name,
						memberByGuid.CharGuid
					});
				}
				else
				{
					MessageTipManager.ShowTips(1041, new object[]
					{
						memberByGuid.Name
					});
					ChatTool.AddTeamInfoChat(1041, new object[]
					{
						memberByGuid.Name,
						memberByGuid.CharGuid
					});
				}
			}
		}
		if (gC_UpdateTeamMemInfo.StarCountSpecified)
		{
			memberByGuid.StarCount = gC_UpdateTeamMemInfo.StarCount;
			param = true;
		}
		if (gC_UpdateTeamMemInfo.WingIdSpecified)
		{
			memberByGuid.WingId = gC_UpdateTeamMemInfo.WingId;
			param = true;
		}
		// Face data has no specified flag, so a non-null value is the only test.
		if (gC_UpdateTeamMemInfo.KneadFaceFinalData != null)
		{
			memberByGuid.KneadfaceFinalData = gC_UpdateTeamMemInfo.KneadFaceFinalData;
		}
		if (gC_UpdateTeamMemInfo.HairIdSpecified)
		{
			memberByGuid.HairId = gC_UpdateTeamMemInfo.HairId;
		}
		if (gC_UpdateTeamMemInfo.MenPaiSpecified)
		{
			param = true;
			memberByGuid.MenPai = gC_UpdateTeamMemInfo.MenPai;
		}
		if (gC_UpdateTeamMemInfo.SexSpecified)
		{
			memberByGuid.Sex = gC_UpdateTeamMemInfo.Sex;
		}
        //大玩咖
        if (gC_UpdateTeamMemInfo.QQDataSpecified)
            memberByGuid.QQDaWanKaInfo = gC_UpdateTeamMemInfo.QQData;
        //大玩咖
        CEventManager.Instance.FireEvent<long, bool>(EEventType.Event_UpdateTeamMemberInfo, gC_UpdateTeamMemInfo.UserGuid, param);
	}
}
