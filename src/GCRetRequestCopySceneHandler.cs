/*
 * Builds the message shown when a copy-scene request is refused. It starts with up to three fixed
 * reasons. Then, for each non-empty list of violating member GUIDs, it adds a heading followed by
 * the names of the members found in the local team. The text becomes one event item, optionally
 * followed by choice items. The list is fired as an NPC script request only when the reply's
 * object id resolves to an NPC.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.LogicObj;

/// <summary>
/// Turns a refused copy-scene request into a dialog-style event list: one text item naming each
/// failed condition and the members who broke it, plus optional choice items, shown as the
/// requesting NPC's dialog.
/// </summary>
public class GCRetRequestCopySceneHandler
{
	/// <summary>
	/// Ignores any message that is not a copy-scene reply.
	/// </summary>
	public static void Execute(object msg)
	{
		Shark.GC_RetRequestCopyScene retRequestCopyScene = msg as Shark.GC_RetRequestCopyScene;
		if (retRequestCopyScene == null)
		{
			return;
		}
		// Only this message's item list is used; it collects the items that are fired at the end.
		Shark.GC_DispatchEventList vMsg = new Shark.GC_DispatchEventList();
		StringBuilder storyText = new StringBuilder();
		// Each boolean reason counts only when both its Specified marker and its value are true; a
		// true flag without the marker adds nothing.
		if (retRequestCopyScene.UserHaveMissionSpecified && retRequestCopyScene.UserHaveMission)
		{
			storyText.Append(StrDictionary.GetClientDictionaryString(8543, Array.Empty<object>()) + "\n");
		}
		if (retRequestCopyScene.NotTeamLeaderSpecified && retRequestCopyScene.NotTeamLeader)
		{
			storyText.Append(StrDictionary.GetClientDictionaryString(8544, Array.Empty<object>()) + "\n");
		}
		if (retRequestCopyScene.TeamLeaderLevelSpecified && retRequestCopyScene.TeamLeaderLevel)
		{
			storyText.Append(StrDictionary.GetClientDictionaryString(8545, Array.Empty<object>()) + "\n");
		}
		// Each violation group below follows one pattern: a heading line, then one name line per
		// GUID. GUIDs with no matching team member are skipped, so a heading can appear with no
		// names under it, for example a list of two GUIDs where neither member is in the team.
		if (retRequestCopyScene.UserViolateLvl.Count > 0)
		{
			storyText.AppendLine(StrDictionary.GetClientDictionaryString(2003128, Array.Empty<object>()));
			// The colour tag is written once here, before this first group's names; every name in
			// every group is followed by the closing tag "[-]".
			storyText.Append("[FF0000]");
			for (int i = 0; i < retRequestCopyScene.UserViolateLvl.Count; i++)
			{
				TeamMemberUnit memberByGuid = GameManager.gameManager.TeamManager.GetMemberByGuid(retRequestCopyScene.UserViolateLvl[i]);
				if (memberByGuid != null)
				{
					storyText.Append(memberByGuid.Name);
					storyText.Append("[-]\n");
				}
			}
		}
		if (retRequestCopyScene.UserViolateTelvarelJie.Count > 0)
		{
			storyText.AppendLine(StrDictionary.GetClientDictionaryString(2003129, Array.Empty<object>()));
			for (int j = 0; j < retRequestCopyScene.UserViolateTelvarelJie.Count; j++)
			{
				TeamMemberUnit memberByGuid2 = GameManager.gameManager.TeamManager.GetMemberByGuid(retRequestCopyScene.UserViolateTelvarelJie[j]);
				if (memberByGuid2 != null)
				{
					storyText.Append(memberByGuid2.Name);
					storyText.Append("[-]\n");
				}
			}
		}
		// Position violations also add an extra choice item after the text item, further down.
		if (retRequestCopyScene.UserViolatePos.Count > 0)
		{
			storyText.AppendLine(StrDictionary.GetClientDictionaryString(2003130, Array.Empty<object>()));
			for (int k = 0; k < retRequestCopyScene.UserViolatePos.Count; k++)
			{
				TeamMemberUnit memberByGuid3 = GameManager.gameManager.TeamManager.GetMemberByGuid(retRequestCopyScene.UserViolatePos[k]);
				if (memberByGuid3 != null)
				{
					storyText.Append(memberByGuid3.Name);
					storyText.Append("[-]\n");
				}
			}
		}
		if (retRequestCopyScene.UserViolateTimes.Count > 0)
		{
			storyText.AppendLine(StrDictionary.GetClientDictionaryString(2003131, Array.Empty<object>()));
			for (int l = 0; l < retRequestCopyScene.UserViolateTimes.Count; l++)
			{
				TeamMemberUnit memberByGuid4 = GameManager.gameManager.TeamManager.GetMemberByGuid(retRequestCopyScene.UserViolateTimes[l]);
				if (memberByGuid4 != null)
				{
					storyText.Append(memberByGuid4.Name);
					storyText.Append("[-]\n");
				}
			}
		}
		if (retRequestCopyScene.UserViolateJQ.Count > 0)
		{
			storyText.AppendLine(StrDictionary.GetClientDictionaryString(2003132, Array.Empty<object>()));
			for (int m = 0; m < retRequestCopyScene.UserViolateJQ.Count; m++)
			{
				TeamMemberUnit memberByGuid5 = GameManager.gameManager.TeamManager.GetMemberByGuid(retRequestCopyScene.UserViolateJQ[m]);
				if (memberByGuid5 != null)
				{
					storyText.Append(memberByGuid5.Name);
					storyText.Append("[-]\n");
				}
			}
		}
		if (retRequestCopyScene.UserDead.Count > 0)
		{
			storyText.AppendLine(StrDictionary.GetClientDictionaryString(2003133, Array.Empty<object>()));
			for (int n = 0; n < retRequestCopyScene.UserDead.Count; n++)
			{
				TeamMemberUnit memberByGuid6 = GameManager.gameManager.TeamManager.GetMemberByGuid(retRequestCopyScene.UserDead[n]);
				if (memberByGuid6 != null)
				{
					storyText.Append(memberByGuid6.Name);
					storyText.Append("[-]\n");
				}
			}
		}
		if (retRequestCopyScene.UserViolateStory.Count > 0)
		{
			storyText.AppendLine(StrDictionary.GetClientDictionaryString(2003134, Array.Empty<object>()));
			for (int num = 0; num < retRequestCopyScene.UserViolateStory.Count; num++)
			{
				TeamMemberUnit memberByGuid7 = GameManager.gameManager.TeamManager.GetMemberByGuid(retRequestCopyScene.UserViolateStory[num]);
				if (memberByGuid7 != null)
				{
					storyText.Append(memberByGuid7.Name);
					storyText.Append("[-]\n");
				}
			}
		}
		if (retRequestCopyScene.UserViolateFly.Count > 0)
		{
			storyText.AppendLine(StrDictionary.GetClientDictionaryString(2003135, Array.Empty<object>()));
			for (int num2 = 0; num2 < retRequestCopyScene.UserViolateFly.Count; num2++)
			{
				TeamMemberUnit memberByGuid8 = GameManager.gameManager.TeamManager.GetMemberByGuid(retRequestCopyScene.UserViolateFly[num2]);
				if (memberByGuid8 != null)
				{
					storyText.Append(memberByGuid8.Name);
					storyText.Append("[-]\n");
				}
			}
		}
		// Type 2 marks the text item. It is added even when no reason applied, and in that case
		// its string is empty.
		Shark.Struct_ScriptEventItem struct_ScriptEventItem = new Shark.Struct_ScriptEventItem();
		struct_ScriptEventItem.type = 2;
		struct_ScriptEventItem.strString = storyText.ToString();
		vMsg.itemList.Add(struct_ScriptEventItem);
		// Position violations add a type 1 choice bound to script 20005 at index 0, placed right
		// after the text item.
		if (retRequestCopyScene.UserViolatePos.Count > 0)
		{
			Shark.Struct_ScriptEventItem struct_ScriptEventItem2 = new Shark.Struct_ScriptEventItem();
			struct_ScriptEventItem2.type = 1;
			struct_ScriptEventItem2.scriptId = 20005;
			struct_ScriptEventItem2.state = -1;
			struct_ScriptEventItem2.index = 0;
			struct_ScriptEventItem2.strString = StrDictionary.GetClientDictionaryString(1672017, Array.Empty<object>());
			vMsg.itemList.Add(struct_ScriptEventItem2);
		}
		Obj_NPC obj_NPC = null;
		// -1 means no object; the dialog below is shown only for an NPC found here.
		if (retRequestCopyScene.IdObj != -1)
		{
			obj_NPC = (ObjManager.GetInstance().FindObjCharacterInScene(retRequestCopyScene.IdObj) as Obj_NPC);
		}
		// When a script id is given, a second choice bound to that script is appended with index
		// 99999, so it follows any position choice in the list.
		if (retRequestCopyScene.IdScript != -1)
		{
			Shark.Struct_ScriptEventItem ev = new Shark.Struct_ScriptEventItem();
			ev.type = 1;
			ev.scriptId = retRequestCopyScene.IdScript;
			ev.state = -1;
			ev.index = 99999;
			ev.strString = StrDictionary.GetClientDictionaryString(2030525, Array.Empty<object>());
			vMsg.itemList.Add(ev);
		}
		// Without a resolved NPC, the built list is discarded and nothing is shown.
		if (obj_NPC != null)
		{
			// Listeners receive the item list and the isMain flag, which is left as the new
			// message was constructed.
			CEventManager.Instance.FireEvent<List<Shark.Struct_ScriptEventItem>, bool>(EEventType.Event_SetNpcScriptRequst, vMsg.itemList, vMsg.isMain);
		}
	}
}
