/*
 * Routes a server tip message. Untyped tips are matched by their leading dictionary key. They are
 * either shown as a short tip, reformatted with the integer parameter, or handled by a side effect
 * such as returning to login. Typed tips open a panel that receives the type and text through an
 * event. Any tip with a positive channel id is also written to local chat.
 */
using System;

public class GCTipsHandler
{
	public static void Execute(object msg)
	{
		Shark.GC_Tips gc_Tips = msg as Shark.GC_Tips;
		if (gc_Tips == null)
		{
			return;
		}
		// A tip starting with key 3156 while either QiYuan panel is open clears that panel's
		// animation flag before anything else runs.
		if (gc_Tips.StrContent.StartsWith("#{3156}") && (UIManager.GetUIByUIInfo(UIInfo.QiYuanBaoGe) != null || UIManager.GetUIByUIInfo(UIInfo.QiYuanResult) != null))
		{
			QiYuanBaoGeUILogic.m_isInAnim = false;
		}
		// The server-formatted text is the default message; some branches below replace it with a
		// client-formatted one.
		string message = StrDictionary.GetServerDictionaryFormatString(gc_Tips.StrContent);
		if (!gc_Tips.TipsTypeSpecified)
		{
			// Every untyped tip clears the pending world-transfer request flag.
			GameManager.Instance.PlayerDataPool.MiniMapData.m_isRequestWorldTrans = false;
			if (gc_Tips.StrContent.StartsWith("#{8503}"))
			{
				if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) == null && UIManager.GetUIByUIInfo(UIInfo.ExpCSUI) == null && !GameManager.gameManager.PlayerDataPool.IsTopRightAutoExitOnShow)
				{
					Shark.Tab_SceneClass dataById = Shark.DataInstance<Shark.Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
					// Key 8503 is shown only when the end-of-copy and experience panels are
					// closed, the auto-exit flag is off, and the running scene's id is not 52.
					if (dataById != null && dataById.SceneID != 52)
					{
						MessageTipManager.ShowTips(message);
					}
				}
			}
			else if (gc_Tips.StrContent.StartsWith("#{30629}"))
			{
				GameManager.gameManager.BackToLogin();
				SdkEvent.DotShuShuTrack("SDK_LoginStart", "");
				ChanConnector.StartLogin();
			}
			else if (gc_Tips.StrContent.StartsWith("#{47009}"))
			{
				MessageTipManager.ShowTips(message);
				DaDianTempData.DaDian_CDK = true;
			}
			else if (gc_Tips.StrContent.StartsWith("#{1669402}") && gc_Tips.IntParam1Specified)
			{
				// Strips the leading "#{" and the trailing "}": "#{1669402}" has length 10, so
				// Substring(2, 7) gives "1669402", which is parsed as the client dictionary id.
				string str = gc_Tips.StrContent.Substring(2, gc_Tips.StrContent.Length - 3);
				message = StrDictionary.GetClientDictionaryString(int.Parse(str), new object[]
				{
					gc_Tips.IntParam1
				});
				MessageTipManager.ShowTips(message);
			}
			else if (gc_Tips.StrContent.StartsWith("#{26725}") && gc_Tips.IntParam1Specified)
			{
				// IntParam1 packs two values. For example, 1203 gives num 3 and id 12, and num
				// selects client string 27503.
				int num = gc_Tips.IntParam1 % 100;
				int id = gc_Tips.IntParam1 / 100;
				Shark.Tab_OldGodSuitAttr dataById2 = Shark.DataInstance<Shark.Tab_OldGodSuitAttr>.Instance.GetDataById(id);
				if (dataById2 != null)
				{
					int id2 = 27500 + num;
					string clientDictionaryString = StrDictionary.GetClientDictionaryString(id2, Array.Empty<object>());
					string str2 = gc_Tips.StrContent.Substring(2, gc_Tips.StrContent.Length - 3);
					message = StrDictionary.GetClientDictionaryString(int.Parse(str2), new object[]
					{
						clientDictionaryString,
						dataById2.StepName,
						dataById2.Name
					});
					MessageTipManager.ShowTips(message);
				}
			}
			else if (gc_Tips.IntParam1Specified)
			{
				// Any other tip carrying IntParam1 treats it as a common item id. This check comes
				// before the 11304 branch, so an 11304 tip with IntParam1 takes this path.
				Shark.Tab_CommonItem dataById3 = Shark.DataInstance<Shark.Tab_CommonItem>.Instance.GetDataById(gc_Tips.IntParam1);
				if (dataById3 != null)
				{
					string str3 = gc_Tips.StrContent.Substring(2, gc_Tips.StrContent.Length - 3);
					message = StrDictionary.GetClientDictionaryString(int.Parse(str3), new object[]
					{
						dataById3.Name
					});
					MessageTipManager.ShowTips(message);
				}
			}
			else if (gc_Tips.StrContent.StartsWith("#{11304}"))
			{
				MessageTipManager.ShowTips(message);
				SelectRoleUILogic.ButtonLocked = false;
			}
			else
			{
				MessageTipManager.ShowTips(message);
			}
		}
		else
		{
			UIManager.ShowUI(UIInfo.BossShutUI, delegate(bool bSync, object[] vParams)
			{
				// The event fires from the show callback, so listeners get the type and the
				// server-formatted text.
				CEventManager.Instance.FireEvent<int, string>(EEventType.Event_InitSystemTips, gc_Tips.TipsType, message, null);
			}, Array.Empty<object>());
		}
		if (gc_Tips.ChannelIdSpecified && gc_Tips.ChannelId > 0)
		{
			// Chat receives the server-formatted text, not any client reformatting, together with
			// client string 1672014.
			GameManager.gameManager.ChatManager.AddLocalChat((Shark.EChannalType)gc_Tips.ChannelId, StrDictionary.GetServerDictionaryFormatString(gc_Tips.StrContent), StrDictionary.GetClientDictionaryString(1672014, Array.Empty<object>()), null);
		}
	}
}
