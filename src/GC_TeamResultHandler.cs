/*
 * Turns a team result code from the server into tips and team chat lines. Text is chosen by the
 * code and by which optional parameters the message carries. ParamLong is read as a member guid,
 * and ParamString as a name, or for code 134 as a number. Only the presence of the bool parameter
 * is tested, never its value. Copy-scene codes also change member and TeamManager state and close
 * the copy-scene window. ShowTips maps a check result to a tip id.
 */
using Shark;

internal class GC_TeamResultHandler
{
	public static void Execute(object msg)
	{
		GC_TeamResult gC_TeamResult = msg as GC_TeamResult;
		if (gC_TeamResult == null)
		{
			return;
		}
		TeamManager teamManager = GameManager.gameManager.TeamManager;
		if (teamManager == null)
		{
			return;
		}
		Games.LogicObj.Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
		if (mainPlayer == null)
		{
			return;
		}
		// Shared by the cases. It stays null unless a case finds a member by ParamLong, and a
		// lookup that misses leaves that case showing nothing.
		TeamMemberUnit teamMemberUnit = null;
		switch (gC_TeamResult.Result)
		{
		case 40:
			MessageTipManager.ShowTips(1001);
			break;
		case 41:
			MessageTipManager.ShowTips(1002);
			break;
		case 42:
			MessageTipManager.ShowTips(1003);
			break;
		case 43:
			MessageTipManager.ShowTips(1011);
			break;
		case 44:
			if (gC_TeamResult.ParamBoolSpecified)
			{
				MessageTipManager.ShowTips(1030);
			}
			else
			{
				MessageTipManager.ShowTips(1031);
			}
			break;
		case 45:
			// With the bool present, the chat line pairs the member found by ParamLong with the
			// local player. Without it, ParamString names the other party and that party's guid is
			// looked up by name, so both the member and the string must be present.
			if (gC_TeamResult.ParamBoolSpecified)
			{
				if (gC_TeamResult.ParamLongSpecified)
				{
					teamMemberUnit = teamManager.GetMemberByGuid(gC_TeamResult.ParamLong);
				}
				if (teamMemberUnit != null)
				{
					MessageTipManager.ShowTips(1027, new object[]
					{
						teamMemberUnit.Name
					});
					ChatTool.AddTeamInfoChat(1028, new object[]
					{
						teamMemberUnit.Name,
						teamMemberUnit.CharGuid,
						mainPlayer.BaseAttr.RoleName,
						mainPlayer.GUID
					});
				}
			}
			else
			{
				if (gC_TeamResult.ParamLongSpecified)
				{
					teamMemberUnit = teamManager.GetMemberByGuid(gC_TeamResult.ParamLong);
				}
				if (teamMemberUnit != null && gC_TeamResult.ParamStringSpecified)
				{
					MessageTipManager.ShowTips(1028, new object[]
					{
						gC_TeamResult.ParamString,
						teamMemberUnit.Name
					});
					long memberGuidByName = teamManager.GetMemberGuidByName(gC_TeamResult.ParamString);
					ChatTool.AddTeamInfoChat(1028, new object[]
					{
						gC_TeamResult.ParamString,
						memberGuidByName,
						teamMemberUnit.Name,
						teamMemberUnit.CharGuid
					});
				}
			}
			break;
		case 46:
			// Same structure as code 45, using ids 1025 and 1026 where code 45 uses 1027 and 1028.
			if (gC_TeamResult.ParamBoolSpecified)
			{
				if (gC_TeamResult.ParamLongSpecified)
				{
					teamMemberUnit = teamManager.GetMemberByGuid(gC_TeamResult.ParamLong);
				}
				if (teamMemberUnit != null)
				{
					MessageTipManager.ShowTips(1025, new object[]
					{
						teamMemberUnit.Name
					});
					ChatTool.AddTeamInfoChat(1026, new object[]
					{
						teamMemberUnit.Name,
						teamMemberUnit.CharGuid,
						mainPlayer.BaseAttr.RoleName,
						mainPlayer.GUID
					});
				}
			}
			else
			{
				if (gC_TeamResult.ParamLongSpecified)
				{
					teamMemberUnit = teamManager.GetMemberByGuid(gC_TeamResult.ParamLong);
				}
				if (teamMemberUnit != null && gC_TeamResult.ParamStringSpecified)
				{
					MessageTipManager.ShowTips(1026, new object[]
					{
						gC_TeamResult.ParamString,
						teamMemberUnit.Name
					});
					long memberGuidByName = teamManager.GetMemberGuidByName(gC_TeamResult.ParamString);
					ChatTool.AddTeamInfoChat(1026, new object[]
					{
						gC_TeamResult.ParamString,
						memberGuidByName,
						teamMemberUnit.Name,
						teamMemberUnit.CharGuid
					});
				}
			}
			break;
		case 47:
			MessageTipManager.ShowTips(1037);
			break;
		case 48:
			// Nothing is shown without the name, since it is the tip's only argument.
			if (gC_TeamResult.ParamStringSpecified)
			{
				MessageTipManager.ShowTips(1012, new object[]
				{
					gC_TeamResult.ParamString
				});
			}
			break;
		case 49:
			// With a guid, the chat line names that member, and a tip follows only if the bool is
			// present. An unknown guid shows nothing. Without a guid, the chat line names the
			// local player and no tip appears.
			if (gC_TeamResult.ParamLongSpecified)
			{
				teamMemberUnit = teamManager.GetMemberByGuid(gC_TeamResult.ParamLong);
				if (teamMemberUnit != null)
				{
					ChatTool.AddTeamInfoChat(1042, new object[]
					{
						teamMemberUnit.Name,
						teamMemberUnit.CharGuid
					});
					if (gC_TeamResult.ParamBoolSpecified)
					{
						MessageTipManager.ShowTips(1042, new object[]
						{
							teamMemberUnit.Name
						});
					}
				}
			}
			else
			{
				ChatTool.AddTeamInfoChat(1042, new object[]
				{
					mainPlayer.BaseAttr.RoleName,
					mainPlayer.GUID
				});
			}
			break;
		case 51:
			MessageTipManager.ShowTips(1054);
			break;
		case 52:
			MessageTipManager.ShowTips(1055);
			break;
		case 50:
			MessageTipManager.ShowTips(1056);
			break;
		case 114:
			if (gC_TeamResult.ParamStringSpecified)
			{
				MessageTipManager.ShowTips(1067, new object[]
				{
					gC_TeamResult.ParamString
				});
			}
			break;
		// A name takes priority over a guid. With a name, chat carries it and its looked-up guid,
		// and the tip is gated by the bool. With only a guid, the tip names the member but the
		// chat line names the local player.
		case 125:
			if (gC_TeamResult.ParamStringSpecified)
			{
				long memberGuidByName = teamManager.GetMemberGuidByName(gC_TeamResult.ParamString);
				ChatTool.AddTeamInfoChat(1082, new object[]
				{
					gC_TeamResult.ParamString,
					memberGuidByName
				});
				if (gC_TeamResult.ParamBoolSpecified)
				{
					MessageTipManager.ShowTips(1082, new object[]
					{
						gC_TeamResult.ParamString
					});
				}
			}
			else if (gC_TeamResult.ParamLongSpecified)
			{
				teamMemberUnit = teamManager.GetMemberByGuid(gC_TeamResult.ParamLong);
				if (teamMemberUnit != null)
				{
					MessageTipManager.ShowTips(1080, new object[]
					{
						teamMemberUnit.Name
					});
					ChatTool.AddTeamInfoChat(1082, new object[]
					{
						mainPlayer.BaseAttr.RoleName,
						mainPlayer.GUID
					});
				}
			}
			break;
		case 126:
			// Same shape as code 125, with ids 24002 and 24000. Here the bool-gated tip comes
			// before the chat line.
			if (gC_TeamResult.ParamStringSpecified)
			{
				if (gC_TeamResult.ParamBoolSpecified)
				{
					MessageTipManager.ShowTips(24002, new object[]
					{
						gC_TeamResult.ParamString
					});
				}
				long memberGuidByName = teamManager.GetMemberGuidByName(gC_TeamResult.ParamString);
				ChatTool.AddTeamInfoChat(24002, new object[]
				{
					gC_TeamResult.ParamString,
					memberGuidByName
				});
			}
			else if (gC_TeamResult.ParamLongSpecified)
			{
				teamMemberUnit = teamManager.GetMemberByGuid(gC_TeamResult.ParamLong);
				if (teamMemberUnit != null)
				{
					MessageTipManager.ShowTips(24000, new object[]
					{
						teamMemberUnit.Name
					});
					ChatTool.AddTeamInfoChat(24002, new object[]
					{
						mainPlayer.BaseAttr.RoleName,
						mainPlayer.GUID
					});
				}
			}
			break;
		case 127:
			if (gC_TeamResult.ParamStringSpecified)
			{
				long memberGuidByName = teamManager.GetMemberGuidByName(gC_TeamResult.ParamString);
				ChatTool.AddTeamInfoChat(24000, new object[]
				{
					gC_TeamResult.ParamString,
					memberGuidByName
				});
			}
			break;
		case 128:
			// With a name, the tip is gated by the bool and chat names that person. Without a
			// name, only a chat line naming the local player is added.
			if (gC_TeamResult.ParamStringSpecified)
			{
				if (gC_TeamResult.ParamBoolSpecified)
				{
					MessageTipManager.ShowTips(24001, new object[]
					{
						gC_TeamResult.ParamString
					});
				}
				long memberGuidByName = teamManager.GetMemberGuidByName(gC_TeamResult.ParamString);
				ChatTool.AddTeamInfoChat(24001, new object[]
				{
					gC_TeamResult.ParamString,
					memberGuidByName
				});
			}
			else
			{
				ChatTool.AddTeamInfoChat(24001, new object[]
				{
					mainPlayer.BaseAttr.RoleName,
					mainPlayer.GUID
				});
			}
			break;
		case 130:
			MessageTipManager.ShowTips(1085);
			break;
		case 131:
			// Unlike code 130, tip 1085 appears only when no name is given.
			if (gC_TeamResult.ParamStringSpecified)
			{
				long memberGuidByName = teamManager.GetMemberGuidByName(gC_TeamResult.ParamString);
				ChatTool.AddTeamInfoChat(1086, new object[]
				{
					gC_TeamResult.ParamString,
					memberGuidByName
				});
			}
			else
			{
				MessageTipManager.ShowTips(1085);
				ChatTool.AddTeamInfoChat(1086, new object[]
				{
					mainPlayer.BaseAttr.RoleName,
					mainPlayer.GUID
				});
			}
			break;
		case 133:
			if (gC_TeamResult.ParamLongSpecified)
			{
				// The position is taken before the member lookup. The event fires with it even
				// when no member matches, and a found member is marked as having accepted the copy
				// scene.
				int memberPosition = teamManager.GetMemberPosition(gC_TeamResult.ParamLong);
				TeamMemberUnit memberByGuid = teamManager.GetMemberByGuid(gC_TeamResult.ParamLong);
				if (memberByGuid != null)
				{
					memberByGuid.AcceptGoToCopyScene = true;
					MessageTipManager.ShowTips(1087, new object[]
					{
						memberByGuid.Name
					});
					ChatTool.AddTeamInfoChat(1087, new object[]
					{
						memberByGuid.Name,
						memberByGuid.CharGuid
					});
				}
				CEventManager.Instance.FireEvent<int>(EEventType.Event_AgreeGoToCopyScene, memberPosition);
			}
			break;
		case 132:
			// Both steps run before the guid check, so they happen whether or not a member is
			// named.
			teamManager.AutoRefuseGotoCopyScene = false;
			UIManager.CloseUI(UIInfo.GoToCopySceneUI, true, false, null, new object[0]);
			if (gC_TeamResult.ParamLongSpecified)
			{
				TeamMemberUnit memberByGuid = teamManager.GetMemberByGuid(gC_TeamResult.ParamLong);
				if (memberByGuid != null)
				{
					MessageTipManager.ShowTips(1088, new object[]
					{
						memberByGuid.Name
					});
					ChatTool.AddTeamInfoChat(1088, new object[]
					{
						memberByGuid.Name,
						memberByGuid.CharGuid
					});
				}
			}
			break;
		case 134:
			if (gC_TeamResult.ParamStringSpecified)
			{
				int checkResult = -1;
				// ParamString must parse as an integer check result. If it does not, this break
				// leaves the whole switch, skipping the reset and window close below.
				if (!int.TryParse(gC_TeamResult.ParamString, out checkResult))
				{
					break;
				}
				if (gC_TeamResult.ParamLongSpecified)
				{
					TeamMemberUnit memberByGuid = teamManager.GetMemberByGuid(gC_TeamResult.ParamLong);
					if (memberByGuid != null)
					{
						string vName = memberByGuid.Name;
						// The local player's own entry uses client dictionary string 1662070 in
						// place of the name.
						if (memberByGuid.CharGuid == mainPlayer.GUID)
						{
							vName = StrDictionary.GetClientDictionaryString(1662070);
						}
						ShowTips((ECSCheckResult)checkResult, vName, memberByGuid.CharGuid);
					}
					else
					{
						// When no member matches the guid, the local player's guid and the same
						// dictionary string are used.
						ShowTips((ECSCheckResult)checkResult, StrDictionary.GetClientDictionaryString(1662070), mainPlayer.GUID);
					}
				}
			}
			teamManager.AutoRefuseGotoCopyScene = false;
			UIManager.CloseUI(UIInfo.GoToCopySceneUI, true, false, null, new object[0]);
			break;
		// Code 129 and any unlisted code do nothing.
		case 129:
			break;
		default:
			return;
		}
	}

	/// <summary>
	/// Maps a copy-scene check result to a tip id and shows it with the user name as its argument.
	/// Results without a case, such as 0, 1, 15 or 24, leave tipId at -1 and show nothing. The chat
	/// line, which also carries the guid, is added only while TeamManager's TeamId is 0 or more.
	/// </summary>
	public static void ShowTips(ECSCheckResult vResult, string strUserName, long lGuid)
	{
		int tipId = -1;
		// The switch is on the enum's integer value, so each case number is the raw result; for
		// example, a result of 13 gives tip 5050.
		switch ((int)vResult)
		{
		case 2:
			tipId = 1059;
			break;
		case 3:
			tipId = 8548;
			break;
		case 4:
			tipId = 8549;
			break;
		case 5:
			tipId = 8521;
			break;
		case 6:
			tipId = 8523;
			break;
		case 7:
			tipId = 8562;
			break;
		case 8:
			tipId = 8524;
			break;
		case 9:
			tipId = 8701;
			break;
		case 10:
			tipId = 8550;
			break;
		case 11:
			tipId = 8526;
			break;
		case 12:
			tipId = 8529;
			break;
		case 13:
			tipId = 5050;
			break;
		case 14:
			tipId = 5052;
			break;
		case 16:
			tipId = 5051;
			break;
		case 17:
			tipId = 1058;
			break;
		case 18:
			tipId = 8551;
			break;
		case 19:
			tipId = 1056;
			break;
		case 20:
			tipId = 1055;
			break;
		case 21:
			tipId = 94016;
			break;
		case 22:
			tipId = 99001;
			break;
		case 23:
			tipId = 1410002;
			break;
		case 25:
			tipId = 16523;
			break;
		case 26:
			tipId = 2030452;
			break;
		case 27:
			tipId = 2030453;
			break;
		case 28:
			tipId = 97053;
			break;
		}
		if (tipId > 0)
		{
			MessageTipManager.ShowTips(tipId, new object[]
			{
				strUserName
			});
			if (GameManager.gameManager.TeamManager.TeamId >= 0)
			{
				ChatTool.AddTeamInfoChat(tipId, new object[]
				{
					strUserName,
					lGuid
				});
			}
		}
	}
}
