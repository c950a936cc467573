/*
 * Chat-link helpers for an NGUI-based game client. A UrlData record describes one clickable link:
 * its shown text, its start offset in the message, a numeric link type and string parameters. The
 * class builds these records and stores a list of them as "ShowStr_StartPos_Type_params" entries
 * joined by "|", then reads them back. It moves their offsets after text edits and renders them as
 * NGUI "[url=...]" markup, coloured by link type. OnClickLink takes the inner "Type_param_param"
 * string and, by type, shows tips, opens panels, sends server requests or starts pathfinding.
 * StringBuilders and lists come from pools; lists returned by GetUrlDataFromString go back through
 * RecleUrlDataList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Shark;
using UnityEngine;

/// <summary>
/// Every member is static. The static constructor runs on first use and reads the shielding-symbol
/// table then, so that table must already be loadable when any chat helper is first touched.
/// </summary>
internal class ChatTool
{
	public const string MarkString = "*";

	/// <summary>
	/// Holds the first character of each Tab_ShieldingSymbol entry. The static constructor fills
	/// it, InitShieldingSymbolData rebuilds it, and CleanString reads it to strip those characters.
	/// </summary>
	public static HashSet<char> shieldingSymbol;

	/// <summary>
	/// Hands out a ChatInfo from the shared ChatManager, so allocation policy lives there rather
	/// than here.
	/// </summary>
	public static ChatInfo AllocChat()
	{
		return GameManager.gameManager.ChatManager.AllocChatInfo();
	}

	/// <summary>
	/// The set was just created, so its Count is zero and Init always runs here, loading symbols
	/// the first time the class is touched.
	/// </summary>
	static ChatTool()
	{
		ChatTool.shieldingSymbol = new HashSet<char>();
		if (ChatTool.shieldingSymbol.Count <= 0)
		{
			ChatTool.Init();
		}
	}

	/// <summary>
	/// Builds a fresh link record. The shown text goes through GetUrlShowName, so most types store
	/// it wrapped in square brackets, and params are copied in order. nStartPos is the character
	/// index of the shown text inside the message.
	/// </summary>
	public static UrlData CreateUrlData(string showStr, int nStartPos, EChatUrlType type, params string[] param)
	{
		UrlData urlData = new UrlData();
		string urlShowName = ChatTool.GetUrlShowName(showStr, type);
		urlData.ShowStr = urlShowName;
		urlData.StartPos = nStartPos;
		urlData.UrlType = (int)type;
		for (int i = 0; i < param.Length; i++)
		{
			urlData.Params.Add(param[i]);
		}
		return urlData;
	}

	/// <summary>
	/// Reuses an existing record instead of allocating one. It clears Params before refilling, so
	/// stale parameters from the record's earlier use never survive, and it returns the same
	/// instance that was passed in.
	/// </summary>
	public static UrlData ResetUrlData(UrlData data, string showStr, int nStartPos, EChatUrlType type, params string[] param)
	{
		string urlShowName = ChatTool.GetUrlShowName(showStr, type);
		data.ShowStr = urlShowName;
		data.StartPos = nStartPos;
		data.UrlType = (int)type;
		data.Params.Clear();
		for (int i = 0; i < param.Length; i++)
		{
			data.Params.Add(param[i]);
		}
		return data;
	}

	/// <summary>
	/// Mission, platform, player, other-player and flower links keep their text bare; every other
	/// type is wrapped, so "Sword" becomes "[Sword]". CanAddUrlData applies this same rule before
	/// comparing names, which keeps duplicate checks consistent.
	/// </summary>
	public static string GetUrlShowName(string showStr, EChatUrlType type)
	{
		string text = showStr;
		if (type != EChatUrlType.TYPE_MISSION && type != EChatUrlType.TYPE_PLANTFORMURL && type != EChatUrlType.TYPE_PLAYER && type != EChatUrlType.TYPE_OTHER_player && type != EChatUrlType.TYPE_FLOWER)
		{
			// The builder is borrowed from a pool and must be recycled only after ToString has
			// copied its contents.
			StringBuilder stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append("[");
			stringBuilder.Append(text);
			stringBuilder.Append("]");
			text = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
		}
		return text;
	}

	/// <summary>
	/// Each record becomes ShowStr_StartPos_UrlType followed by one "_param" per parameter, with
	/// "|" between records and none after the last. A record ("[Sword]", 3, 2, params "100","5")
	/// becomes "[Sword]_3_2_100_5". A null list yields "" and an empty list yields "". The format
	/// has no escaping, so it round-trips only when ShowStr and params contain neither "_" nor "|".
	/// </summary>
	public static string SetUrlDataToString(List<UrlData> vList)
	{
		if (vList == null)
		{
			return "";
		}
		StringBuilder stringBuilder = MyStrBuilder.Get();
		for (int i = 0; i < vList.Count; i++)
		{
			stringBuilder.Append(vList[i].ShowStr);
			stringBuilder.Append("_");
			stringBuilder.Append(vList[i].StartPos);
			stringBuilder.Append("_");
			stringBuilder.Append(vList[i].UrlType);
			for (int j = 0; j < vList[i].Params.Count; j++)
			{
				stringBuilder.Append("_");
				stringBuilder.Append(vList[i].Params[j]);
			}
			if (i < vList.Count - 1)
			{
				stringBuilder.Append("|");
			}
		}
		string result = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		return result;
	}

	/// <summary>
	/// Returns a list taken from MyListPool&lt;UrlData&gt; to the pool; use it for lists produced
	/// by GetUrlDataFromString.
	/// </summary>
	public static void RecleUrlDataList(List<UrlData> list)
	{
		MyListPool<UrlData>.Recycle(list);
	}

	/// <summary>
	/// The result always comes from the pool, even for empty input, so the caller owns it and
	/// should hand it back through RecleUrlDataList.
	/// </summary>
	public static List<UrlData> GetUrlDataFromString(string url)
	{
		List<UrlData> list = MyListPool<UrlData>.Get();
		if (string.IsNullOrEmpty(url))
		{
			return list;
		}
		// Strings containing "Pos:" or "FullStr:" are treated as another format and yield an empty
		// list rather than being parsed.
		if (url.Contains("Pos:") || url.Contains("FullStr:"))
		{
			return list;
		}
		// Empty pieces, such as those produced by a trailing or doubled "|", are skipped.
		string[] array = url.Split(new char[]
		{
			'|'
		});
		for (int i = 0; i < array.Length; i++)
		{
			if (!string.IsNullOrEmpty(array[i]))
			{
				// Within a record, field 0 is the shown text, field 1 the start offset, field 2
				// the type, and fields 3 onward the params. int.Parse throws if fields 1 or 2 are
				// missing or not numeric.
				string[] array2 = array[i].Split(new char[]
				{
					'_'
				});
				UrlData urlData = new UrlData();
				urlData.ShowStr = array2[0];
				urlData.StartPos = int.Parse(array2[1]);
				urlData.UrlType = int.Parse(array2[2]);
				for (int j = 3; j < array2.Length; j++)
				{
					urlData.Params.Add(array2[j]);
				}
				list.Add(urlData);
			}
		}
		return list;
	}

	/// <summary>
	/// param is read as pairs: the player name, then that player's guid boxed as a long. The names
	/// fill the dictionary template strId, and each name found in the result becomes a player link
	/// carrying its guid. The message is posted locally to the team channel.
	/// </summary>
	public static void AddTeamInfoChat(int strId, params object[] param)
	{
		string text = null;
		// The array gets one slot per pair plus one. With 4 params it has 3 slots; indices 0 and 1
		// receive the two names and the last slot stays null.
		string[] array = new string[(param.Length != 0) ? (param.Length / 2 + 1) : 0];
		for (int i = 0; i < param.Length; i += 2)
		{
			if (i >= param.Length || array.Length == 0)
			{
				break;
			}
			// Only even positions, the names, are formatted into the template.
			array[i / 2] = param[i].ToString();
		}
		text = StrDictionary.GetClientDictionaryString(strId, array);
		List<UrlData> list = MyListPool<UrlData>.Get();
		if (param.Length > 1)
		{
			for (int j = 0; j < param.Length; j += 2)
			{
				if (j >= param.Length)
				{
					break;
				}
				if (!string.IsNullOrEmpty(text))
				{
					string text2 = param[j] as string;
					// Only the first occurrence of each name is linked, at the index where it
					// appears in the formatted text.
					int num = text.IndexOf(text2);
					if (num >= 0)
					{
						// The odd-position value must be a boxed long; the explicit cast throws
						// for any other boxed type.
						list.Add(ChatTool.CreateUrlData(text2, num, EChatUrlType.TYPE_PLAYER, new string[]
						{
							((long)param[j + 1]).ToString()
						}));
					}
				}
			}
		}
		GameManager.gameManager.ChatManager.AddLocalChat(EChannalType.CHANNEL_TEAM, text, null, list);
		// AddLocalChat has returned by this point, so the pooled list goes back to the pool.
		MyListPool<UrlData>.Recycle(list);
	}

	/// <summary>
	/// param is read as triples: the name, a second value that goes into the text, then the guid as
	/// a boxed long. Both the first and second values of each triple fill the template; the guid
	/// only feeds the player link.
	/// </summary>
	public static void AddTeamInfoChatContainLevel(int strId, params object[] param)
	{
		string text = null;
		// param.Length / 3 is already integer division, so 6 params give 6 - 2 = 4 slots.
		string[] array = new string[(param.Length != 0) ? (param.Length - Mathf.FloorToInt((float)(param.Length / 3))) : 0];
		int num = 0;
		for (int i = 0; i < param.Length; i++)
		{
			// num walks param and skips every third position. With 6 params it copies indices 0,
			// 1, 3 and 4 into slots 0 to 3, then stops when num reaches 6.
			if (num % 3 == 2)
			{
				num++;
			}
			if (num >= param.Length || array.Length == 0)
			{
				break;
			}
			array[i] = param[num].ToString();
			num++;
		}
		text = StrDictionary.GetClientDictionaryString(strId, array);
		List<UrlData> list = MyListPool<UrlData>.Get();
		if (param.Length > 1)
		{
			for (int j = 0; j < param.Length; j += 3)
			{
				if (j >= param.Length)
				{
					break;
				}
				if (!string.IsNullOrEmpty(text))
				{
					// Each triple's name is linked at its first occurrence, with the guid taken
					// from the triple's third position.
					string text2 = param[j] as string;
					int num2 = text.IndexOf(text2);
					if (num2 >= 0)
					{
						list.Add(ChatTool.CreateUrlData(text2, num2, EChatUrlType.TYPE_PLAYER, new string[]
						{
							((long)param[j + 2]).ToString()
						}));
					}
				}
			}
		}
		GameManager.gameManager.ChatManager.AddLocalChat(EChannalType.CHANNEL_TEAM, text, null, list);
		MyListPool<UrlData>.Recycle(list);
	}

	/// <summary>
	/// After inserting length characters at pos, shifts each record from startIdx onward whose
	/// StartPos is at or after pos. With pos 5 and length 3, a link at 5 moves to 8 and one at 4
	/// stays. A null list is ignored.
	/// </summary>
	public static void ResetUrlDataStartPosition(List<UrlData> list, int startIdx, int pos, int length)
	{
		if (list != null)
		{
			for (int i = startIdx; i < list.Count; i++)
			{
				if (pos <= list[i].StartPos)
				{
					list[i].StartPos += length;
				}
			}
		}
	}

	/// <summary>
	/// Returns false when the list already holds a link with the same shown name (after bracket
	/// wrapping), the same type, and exactly the same params in the same order. Any difference
	/// allows the add.
	/// </summary>
	public static bool CanAddUrlData(List<UrlData> list, string showStr, int nType, params string[] param)
	{
		string urlShowName = ChatTool.GetUrlShowName(showStr, (EChatUrlType)nType);
		for (int i = 0; i < list.Count; i++)
		{
			if (list[i].ShowStr == urlShowName && list[i].UrlType == nType)
			{
				bool flag = false;
				if (list[i].Params.Count == param.Length)
				{
					flag = true;
					for (int j = 0; j < list[i].Params.Count; j++)
					{
						// String != compares contents, so equal parameter text counts as a match.
						if (list[i].Params[j] != param[j])
						{
							flag = false;
						}
					}
				}
				if (flag)
				{
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Produces NGUI link markup such as "[url=2_100_5][u][Sword][/u][/url]". The part after "url="
	/// is exactly GetUrlString, which is what a click hands to OnClickLink.
	/// </summary>
	public static string GetFullUrlString(UrlData vUrlData)
	{
		StringBuilder stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append("[url=");
		stringBuilder.Append(vUrlData.UrlType.ToString());
		for (int i = 0; i < vUrlData.Params.Count; i++)
		{
			stringBuilder.Append("_");
			stringBuilder.Append(vUrlData.Params[i]);
		}
		stringBuilder.Append("][u]");
		stringBuilder.Append(vUrlData.ShowStr);
		stringBuilder.Append("[/u][/url]");
		string result = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		return result;
	}

	/// <summary>
	/// Yields "Type_param1_param2...", the link key used by GetUrlDataByUrlstr and parsed by
	/// OnClickLink and SetURLColor.
	/// </summary>
	public static string GetUrlString(UrlData vUrlData)
	{
		StringBuilder stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append(vUrlData.UrlType.ToString());
		for (int i = 0; i < vUrlData.Params.Count; i++)
		{
			stringBuilder.Append("_");
			stringBuilder.Append(vUrlData.Params[i]);
		}
		string result = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		return result;
	}

	/// <summary>
	/// Looks inside text, starting where anatext occurs, for the first "[:N]" whose N is an id in
	/// Tab_ChatExpression. On success startIdx and endIdx are the absolute indices of "[" and "]"
	/// and symbol is that span. For "hi[:12]" with anatext equal to text, "]" is at 6 and "12"
	/// parses; if id 12 exists, the result is startIdx 2, endIdx 6, symbol "[:12]".
	/// </summary>
	public static bool IsContainEmotion(string text, string anatext, out int startIdx, out int endIdx, out string symbol)
	{
		bool result = false;
		startIdx = 0;
		endIdx = 0;
		symbol = "";
		if (!text.Contains(anatext))
		{
			result = false;
			return result;
		}
		int num = 0;
		// text2 is anatext with already-rejected prefixes removed, and startIdx is the absolute
		// index of text2's first character, so startIdx + num2 is the absolute position of "[:".
		num = text.IndexOf(anatext);
		startIdx = num;
		endIdx = num;
		string text2 = anatext;
		string text3 = anatext;
		int num2 = 0;
		int num3 = 0;
		Tab_ChatExpression tab_ChatExpression = null;
		// The guard caps the outer search at 100 candidate "[:" markers; past that, it logs and
		// returns false.
		int num4 = 100;
		for (;;)
		{
			num4--;
			if (num4 < 0)
			{
				result = false;
				UnityEngine.Debug.LogError("IsContainEmotion:无法解析 " + text);
				return result;
			}
			if (!text2.Contains("[:"))
			{
				result = false;
				return result;
			}
			num2 = text2.IndexOf("[:");
			text3 = anatext;
			// Each candidate restarts the "]" scan from the beginning of anatext, so endIdx is
			// reset to anatext's absolute start.
			endIdx = num;
			for (;;)
			{
				if (!text3.Contains("]"))
				{
					result = false;
					return result;
				}
				num3 = text3.IndexOf("]");
				// A "]" at or before the first character after "[:" cannot close this marker, so
				// it is skipped and the scan continues after it.
				if (endIdx + num3 <= startIdx + num2 + 2)
				{
					endIdx += num3 + 1;
					text3 = text3.Remove(0, num3 + 1);
				}
				else
				{
					int num5 = -1;
					// The text between "[:" and the chosen "]" must be an integer; anything else
					// ends the whole search with false rather than trying a later marker.
					if (!int.TryParse(text.Substring(num2 + startIdx + 2, endIdx + num3 - num2 - startIdx - 2), out num5))
					{
						return false;
					}
					num5 = -1;
					num5 = int.Parse(text.Substring(num2 + startIdx + 2, endIdx + num3 - num2 - startIdx - 2));
					tab_ChatExpression = DataInstance<Tab_ChatExpression>.Instance.GetDataById(num5);
					if (tab_ChatExpression != null)
					{
						result = true;
						startIdx += num2;
						endIdx += num3;
						symbol = text.Substring(startIdx, endIdx - startIdx + 1);
						return result;
					}
					// An unknown id drops the text through the "[" of this marker, advances
					// startIdx by the same amount, and goes back to look for the next "[:".
					text2 = text2.Remove(0, num2 + 1);
					startIdx += num2 + 1;
					break;
				}
			}
		}
	}

	/// <summary>
	/// Loads the label's font settings into NGUIText's shared static state, turns on markup
	/// parsing, and sets a very large rect width so measured text does not wrap on width. Any
	/// NGUIText measurement afterwards uses these settings.
	/// </summary>
	public static void SetUpNGUIText(UILabel nLabel)
	{
		if (nLabel == null)
		{
			return;
		}
		nLabel.UpdateNGUIText();
		NGUIText.encoding = true;
		NGUIText.symbolStyle = NGUIText.SymbolStyle.Colored;
		NGUIText.rectWidth = 1000000;
	}

	/// <summary>
	/// Estimates, in label-local units, where strUrl sits in the label text: its right edge when
	/// bRight is true, otherwise its left edge. It returns false when strUrl is empty or absent,
	/// and nPos then stays zero.
	/// </summary>
	public static bool GetUrlPositionInLabel(UILabel nLabel, string strUrl, out Vector3 nPos, bool bRight = true)
	{
		nPos = Vector3.zero;
		bool result = false;
		if (string.IsNullOrEmpty(strUrl))
		{
			return result;
		}
		ChatTool.SetUpNGUIText(nLabel);
		string text = nLabel.text;
		if (!text.Contains(strUrl))
		{
			return result;
		}
		result = true;
		if (bRight)
		{
			// The text is cut at the end (or start) of the first occurrence of strUrl. Symbols are
			// then stripped so that markup does not count toward measured width.
			text = text.Substring(0, text.IndexOf(strUrl) + strUrl.Length);
		}
		else
		{
			text = text.Substring(0, text.IndexOf(strUrl));
		}
		text = NGUIText.StripSymbols(text);
		int num = 0;
		Vector2 vector = Vector2.zero;
		// The single-line height comes from measuring the first character. It falls back to the
		// label height when nothing precedes the link.
		float num2 = (float)nLabel.height;
		if (!string.IsNullOrEmpty(text))
		{
			num2 = NGUIText.CalculatePrintedSize(text.Substring(0, 1)).y;
		}
		float num3 = 0f;
		float num4 = 1f;
		// The loop grows a substring from the start of the current line. When its printed height
		// exceeds one line, a new line began, so the line count rises and the start moves to the
		// previous character. x always holds the current line's width.
		for (int i = 0; i <= text.Length; i++)
		{
			string str = text.Substring(num, i - num);
			vector = NGUIText.CalculatePrintedSize(str);
			if (vector.y > num2)
			{
				num3 = vector.y - num2;
				num4 += 1f;
				num = i - 1;
			}
			nPos.x = vector.x;
			if (i == text.Length)
			{
				// At the final index, x is re-measured from the current line start, truncated to
				// an integer, and then 1 is added.
				nPos.x = (float)((int)NGUIText.CalculatePrintedSize(text.Substring(num, i - num)).x + 1);
			}
		}
		// This simplifies to 3 minus the extra height times the number of extra lines. A single
		// line gives y = 3; two lines with an extra height of 24 give y = -21.
		nPos.y = -(num3 * (num4 - 1f) + num2) + num2 + 3f;
		return result;
	}

	/// <summary>
	/// Returns the first record whose GetUrlString equals nUrl, or null when none matches.
	/// </summary>
	public static UrlData GetUrlDataByUrlstr(List<UrlData> nUrlList, string nUrl)
	{
		UrlData result = null;
		for (int i = 0; i < nUrlList.Count; i++)
		{
			string urlString = ChatTool.GetUrlString(nUrlList[i]);
			if (urlString.Equals(nUrl))
			{
				result = nUrlList[i];
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Any ShowStr that is purely an integer is treated as a dictionary id and replaced with that
	/// client string, with no arguments. Other names and a null list are left alone.
	/// </summary>
	public static void SetUrlShowStrIDToString(List<UrlData> nUrlList)
	{
		if (nUrlList != null)
		{
			for (int i = nUrlList.Count - 1; i >= 0; i--)
			{
				int id = -1;
				if (int.TryParse(nUrlList[i].ShowStr, out id))
				{
					nUrlList[i].ShowStr = StrDictionary.GetClientDictionaryString(id, new object[0]);
				}
			}
		}
	}

	/// <summary>
	/// Drops links whose text is no longer present. A negative StartPos is resolved to the first
	/// occurrence; a match at index 0 is kept.
	/// </summary>
	public static void SetUrlStartPosition(string str, List<UrlData> nUrlList)
	{
		if (nUrlList == null)
		{
			return;
		}
		// The loop walks backward so that RemoveAt does not shift entries still to be visited.
		for (int i = nUrlList.Count - 1; i >= 0; i--)
		{
			string showStr = nUrlList[i].ShowStr;
			// A known, non-negative offset is kept as is; the record is dropped only if its text
			// no longer occurs anywhere in str.
			if (nUrlList[i].StartPos >= 0)
			{
				if (!str.Contains(showStr))
				{
					nUrlList.RemoveAt(i);
				}
			}
			else
			{
				int num = str.IndexOf(showStr);
				if (num < 0)
				{
					nUrlList.RemoveAt(i);
				}
				else
				{
					string text = str.Substring(num, showStr.Length);
					if (!text.Equals(showStr))
					{
						nUrlList.RemoveAt(i);
					}
					else
					{
						nUrlList[i].StartPos = num;
					}
				}
			}
		}
	}

	/// <summary>
	/// Works only when every link's ShowStr is one of strParam, which are the arguments substituted
	/// into the "{n}" placeholders of str. It then sets each link's StartPos to where its argument
	/// will land, and returns whether the mapping was applied. Any null input returns false with
	/// nothing changed.
	/// </summary>
	public static bool SetUrlStartPosition(string str, List<UrlData> strUrl, string[] strParam)
	{
		bool flag = false;
		if (str == null)
		{
			return false;
		}
		if (strUrl == null)
		{
			return false;
		}
		if (strParam == null)
		{
			return false;
		}
		flag = true;
		for (int i = 0; i < strUrl.Count; i++)
		{
			string showStr = strUrl[i].ShowStr;
			if (!strParam.Contains(showStr))
			{
				flag = false;
				break;
			}
		}
		if (flag)
		{
			// Links whose name got no entry in the map keep their old StartPos.
			Dictionary<string, int> indexDic = ChatTool.GetIndexDic(str, "{", "}", strParam);
			for (int j = 0; j < strUrl.Count; j++)
			{
				string showStr2 = strUrl[j].ShowStr;
				if (indexDic.ContainsKey(showStr2))
				{
					strUrl[j].StartPos = indexDic[showStr2];
				}
			}
		}
		return flag;
	}

	/// <summary>
	/// Scans str for start/end marker pairs. Each pair whose content is an integer is assigned, in
	/// order, to the next strParam, mapped to its offset in the substituted text. For "A{0}B{1}"
	/// with "Tom" and "Ann", {0} at 1 maps Tom to 1, and {1} at 5 maps Ann to 5 + 3 - 3 = 5, which
	/// matches "ATomBAnn".
	/// </summary>
	private static Dictionary<string, int> GetIndexDic(string str, string starStr, string endStr, string[] strParam)
	{
		int num = 0;
		int num2 = 0;
		int num3 = 0;
		Dictionary<string, int> dictionary = new Dictionary<string, int>();
		while (str.IndexOf(starStr, num) != -1 && str.IndexOf(endStr, num) != -1)
		{
			num2 = str.IndexOf(starStr, num);
			int num4 = str.IndexOf(endStr, num);
			// The next search starts one character past the end marker; this assumes a
			// one-character start marker.
			num = num4 + starStr.Length;
			string s = str.Substring(num2 + 1, num4 - num2 - 1);
			int num5;
			// Non-numeric pairs and placeholders beyond the last param are skipped. Equal strings
			// in strParam make Dictionary.Add throw.
			if (int.TryParse(s, out num5) && num3 < strParam.Length)
			{
				int value;
				if (num3 >= 1)
				{
					// The 3 is the length of a one-digit placeholder such as "{0}". Only the
					// previous argument's length replaces it, and earlier arguments are not
					// summed.
					value = num2 + strParam[num3 - 1].Length - 3;
				}
				else
				{
					value = num2;
				}
				dictionary.Add(strParam[num3], value);
				num3++;
			}
		}
		return dictionary;
	}

	/// <summary>
	/// Takes a "Type_param1_param2" key. Fewer than two parts or a non-numeric type gets the
	/// default link colour; otherwise the type and the first two params go to the typed overload.
	/// </summary>
	public static string SetURLColor(string url, string showName)
	{
		string[] array = url.Split(new char[]
		{
			'_'
		});
		if (array.Length < 2)
		{
			return ChatTool.SetTextColor(ColorManager.ChatURLColor[0], showName);
		}
		int num = -1;
		if (!int.TryParse(array[0], out num))
		{
			return ChatTool.SetTextColor(ColorManager.ChatURLColor[0], showName);
		}
		EChatUrlType type = (EChatUrlType)num;
		return ChatTool.SetURLColor(type, (array.Length <= 1) ? null : array[1], (array.Length <= 2) ? null : array[2], showName);
	}

	/// <summary>
	/// Same as the string overload but reads the type and the first two params from a record; a
	/// null record gets the default colour.
	/// </summary>
	public static string SetURLColor(UrlData url, string showName)
	{
		if (url == null)
		{
			return ChatTool.SetTextColor(ColorManager.ChatURLColor[0], showName);
		}
		EChatUrlType type = (EChatUrlType)url.UrlType;
		return ChatTool.SetURLColor(type, (url.Params.Count <= 0) ? null : url.Params[0], (url.Params.Count <= 1) ? null : url.Params[1], showName);
	}

	/// <summary>
	/// Picks the colour for a link by type and wraps showName with it via SetTextColor.
	/// Equipment-like types colour by the quality of the referenced item, team links use the second
	/// link colour, friend-background links use a fixed NGUI colour code, and all other types use
	/// the first.
	/// </summary>
	public static string SetURLColor(EChatUrlType type, string param1, string param2, string showName)
	{
		switch (type)
		{
		// For equip links param2 is itself the quality index. It must parse and fall inside
		// ChatItemQualityColor, or the default colour is used.
		case EChatUrlType.TYPE_EQUIP:
		{
			if (string.IsNullOrEmpty(param2))
			{
				return ChatTool.SetTextColor(ColorManager.ChatURLColor[0], showName);
			}
			int num = -1;
			if (!int.TryParse(param2, out num))
			{
				return ChatTool.SetTextColor(ColorManager.ChatURLColor[0], showName);
			}
			if (num < 0 || num >= ColorManager.ChatItemQualityColor.Length)
			{
				return ChatTool.SetTextColor(ColorManager.ChatURLColor[0], showName);
			}
			return ChatTool.SetTextColor(ColorManager.ChatItemQualityColor[num], showName);
		}
		case EChatUrlType.TYPE_ITEM:
		{
			int num = -1;
			if (!int.TryParse(param1, out num))
			{
				return ChatTool.SetTextColor(ColorManager.ChatURLColor[0], showName);
			}
			// Item links look up quality from the item id in param1, and only qualities 0 to 9 are
			// used as indices.
			int itemQuality = Games.Item.ItemTool.GetItemQuality(num);
			if (itemQuality < 0 || itemQuality >= 10)
			{
				return ChatTool.SetTextColor(ColorManager.ChatURLColor[0], showName);
			}
			return ChatTool.SetTextColor(ColorManager.ChatItemQualityColor[itemQuality], showName);
		}
		case EChatUrlType.TYPE_SHENSHOUEQUIP:
		{
			if (string.IsNullOrEmpty(param2))
			{
				return ChatTool.SetTextColor(ColorManager.ChatURLColor[0], showName);
			}
			int num2 = -1;
			if (!int.TryParse(param2, out num2))
			{
				return ChatTool.SetTextColor(ColorManager.ChatURLColor[0], showName);
			}
			// These three types treat param2 as a table row id and colour by that row's Quality; a
			// missing row or an unparsable id falls back to the default colour.
			Tab_ShenShouEquipBase dataById = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(num2);
			if (dataById == null)
			{
				return ChatTool.SetTextColor(ColorManager.ChatURLColor[0], showName);
			}
			return ChatTool.SetTextColor(ColorManager.ChatItemQualityColor[dataById.Quality], showName);
		}
		case EChatUrlType.TYPE_ZHANJIAEQUIP:
		{
			if (string.IsNullOrEmpty(param2))
			{
				return ChatTool.SetTextColor(ColorManager.ChatURLColor[0], showName);
			}
			int num3 = -1;
			if (!int.TryParse(param2, out num3))
			{
				return ChatTool.SetTextColor(ColorManager.ChatURLColor[0], showName);
			}
			Tab_ShenWangZhanJiaEquip dataById2 = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(num3);
			if (dataById2 == null)
			{
				return ChatTool.SetTextColor(ColorManager.ChatURLColor[0], showName);
			}
			return ChatTool.SetTextColor(ColorManager.ChatItemQualityColor[dataById2.Quality], showName);
		}
		case EChatUrlType.TYPE_BOSS_REWARD:
		{
			if (string.IsNullOrEmpty(param2))
			{
				return ChatTool.SetTextColor(ColorManager.ChatURLColor[0], showName);
			}
			int num4 = -1;
			if (!int.TryParse(param2, out num4))
			{
				return ChatTool.SetTextColor(ColorManager.ChatURLColor[0], showName);
			}
			Tab_CommonItem dataById3 = DataInstance<Tab_CommonItem>.Instance.GetDataById(num4);
			if (dataById3 == null)
			{
				return ChatTool.SetTextColor(ColorManager.ChatURLColor[0], showName);
			}
			return ChatTool.SetTextColor(ColorManager.ChatItemQualityColor[dataById3.Quality], showName);
		}
		case EChatUrlType.TYPE_TEAMURL:
			return ChatTool.SetTextColor(ColorManager.ChatURLColor[1], showName);
		case EChatUrlType.TYPE_FRIEND_BG:
			return ChatTool.SetTextColor("[96abacff]", showName);
		}
		return ChatTool.SetTextColor(ColorManager.ChatURLColor[0], showName);
	}

	/// <summary>
	/// Dispatches a clicked link key "Type_param..." by type. Keys with fewer than two parts or a
	/// non-numeric type do nothing. bIsRight picks the side tips open on, isKuaFu blocks player and
	/// guild actions with a tip, and chatInfo is the message that held the link. Several types show
	/// a local tip when data is cached and otherwise ask the server.
	/// </summary>
	public static void OnClickLink(string url, bool bIsRight = true, bool isKuaFu = false, ChatInfo chatInfo = null)
	{
		ChatManager chatManager = GameManager.gameManager.ChatManager;
		Games.LogicObj.Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
		string[] array = url.Split(new char[]
		{
			'_'
		});
		if (array.Length < 2)
		{
			return;
		}
		int num = -1;
		if (!int.TryParse(array[0], out num))
		{
			return;
		}
		EChatUrlType type = (EChatUrlType)num;
		switch (type)
		{
		case EChatUrlType.TYPE_INVALIDATE:
			return;
		case EChatUrlType.TYPE_ITEM:
		{
			int num2 = -1;
			if (!int.TryParse(array[1], out num2))
			{
				return;
			}
			EItemClass itemClass = Games.Item.ItemTool.GetItemClass(num2);
			// Items of the idol class open the JieYuan tip; every other item opens a generic
			// template tip, with guid -1 marking it as not an owned instance.
			if (itemClass == EItemClass.EC_Idol)
			{
				GameManager.gameManager.OtherPlayerData.IsOtherTips = true;
				SMDJieYuanItemUnit smdjieYuanItemUnit = new SMDJieYuanItemUnit();
				smdjieYuanItemUnit.Id = num2;
				Singleton<TipsManager>.Instance.ShowCommonJieYuanTips(GameManager.gameManager.PlayerDataPool.ChatUrlPosition, true, smdjieYuanItemUnit, false, false);
			}
			else
			{
				Games.Item.CItem item = new Games.Item.CItem();
				item.ItemId = num2;
				item.ItemGuid = -1L;
				Singleton<TipsManager>.Instance.ShowCommonItemTips(item, bIsRight, GameManager.gameManager.PlayerDataPool.ChatUrlPosition, false, null);
			}
			return;
		}
		case EChatUrlType.TYPE_EQUIP:
		{
			ulong num3 = 0UL;
			if (!ulong.TryParse(array[1], out num3))
			{
				return;
			}
			// The chat manager keeps snapshots of shown equipment by guid; a miss sends
			// CG_ChatClickUrl_Ask with the type and guid instead of showing anything now.
			ShowItem chatShowEquip = chatManager.GetChatShowEquip(num3);
			if (chatShowEquip != null)
			{
				Games.Item.CItem cItem = null;
				GameManager.gameManager.OtherPlayerData.IsOtherTips = true;
				// If the guid is in the player's own backpack or equip pack, the live item and
				// current tattoo level replace the snapshot, and IsOtherTips is cleared so the
				// own-equipment tip is shown.
				if (ChatTool.IsMyEquip(chatShowEquip.Equip.ItemGuid, out cItem))
				{
					GameManager.gameManager.OtherPlayerData.IsOtherTips = false;
					if (cItem != null)
					{
						chatShowEquip.Equip = cItem;
						chatShowEquip.TattooLevel = GameManager.gameManager.PlayerDataPool.InlayData.GetTattooLevel();
					}
				}
				if (GameManager.gameManager.OtherPlayerData.IsOtherTips)
				{
					Singleton<TipsManager>.Instance.ShowCommonEquipTips(GameManager.gameManager.PlayerDataPool.ChatUrlPosition, bIsRight, null, false, false, null, true, chatShowEquip, null);
				}
				else
				{
					Singleton<TipsManager>.Instance.ShowCommonEquipTips(GameManager.gameManager.PlayerDataPool.ChatUrlPosition, bIsRight, chatShowEquip.Equip, false, null, false);
				}
			}
			else
			{
				CG_ChatClickUrl_Ask cg_ChatClickUrl_Ask = new CG_ChatClickUrl_Ask();
				cg_ChatClickUrl_Ask.Type = (int)type;
				cg_ChatClickUrl_Ask.Guid = num3;
				NetworkSystem.Instance.SendMessage(cg_ChatClickUrl_Ask);
			}
			return;
		}
		case EChatUrlType.TYPE_MISSION:
		{
			int num3 = -1;
			if (!int.TryParse(array[1], out num3))
			{
				return;
			}
			// The mission panel event has a separate variant when the friend UI is open, so the
			// panel opens inside that window.
			if (UIManager.GetUIByUIInfo(UIInfo.FriendUI) != null)
			{
				CEventManager.Instance.FireEvent<int>(EEventType.Event_OpenChatMissionPanelInFriendUI, num3, null);
			}
			else
			{
				CEventManager.Instance.FireEvent<int>(EEventType.Event_OpenChatMissionPanel, num3, null);
			}
			return;
		}
		case EChatUrlType.TYPE_TEAMURL:
		{
			// Team links need five parts: type, platform row id, team id, and the lower and upper
			// level bounds. Each must parse, and the platform row must exist.
			if (array.Length < 5)
			{
				return;
			}
			int num4 = -1;
			if (!int.TryParse(array[1], out num4))
			{
				return;
			}
			Tab_TeamPlatform dataById = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(num4);
			if (dataById == null)
			{
				return;
			}
			int num5 = -1;
			if (!int.TryParse(array[2], out num5))
			{
				return;
			}
			if (mainPlayer.IsInTeam() && mainPlayer.TeamId == num5)
			{
				MessageTipManager.ShowTips(1002, new object[0]);
				return;
			}
			int num6 = -1;
			if (!int.TryParse(array[3], out num6))
			{
				return;
			}
			int num7 = -1;
			if (!int.TryParse(array[4], out num7))
			{
				return;
			}
			bool flag = true;
			if (dataById.MinLevelLimit < 0)
			{
				flag = false;
			}
			// A negative MinLevelLimit on the platform row switches the check from Level to
			// BigLevel, along with the tip shown when the player is out of range.
			int num8 = flag ? mainPlayer.BaseAttr.Level : ((int)mainPlayer.BaseAttr.BigLevel);
			if (num8 < num6 || num8 > num7)
			{
				MessageTipManager.ShowTips((!flag) ? 1031 : 1030, new object[0]);
				return;
			}
			if (mainPlayer.IsInTeam())
			{
				// A player already in another team gets a confirmation box whose OK handler joins
				// by team id; a player in no team requests to join at once.
				if (mainPlayer.TeamId != num5)
				{
					MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1052, new object[0]), null, new MessageBoxLogic.OnOKClickParam(GameManager.gameManager.TeamManager.RequestJoinTeamByTeamId), null, num5, null, NGUIText.Alignment.Left, -1, -1, null, null, null, null, null, -1);
				}
				return;
			}
			GameManager.gameManager.TeamManager.RequestJoinTeam(num5);
			return;
		}
		case EChatUrlType.TYPE_PLANTFORMURL:
		{
			if (array.Length < 4)
			{
				return;
			}
			int id = -1;
			if (!int.TryParse(array[1], out id))
			{
				return;
			}
			string param = array[2];
			long param2 = -1L;
			if (!long.TryParse(array[3], out param2))
			{
				return;
			}
			// Platform links need four parts: achievement id, owner name and achieved time. The
			// share event fires only from the show callback, once the menu panel exists.
			UIManager.ShowUI(UIInfo.AchvItemClickMenuPanel, delegate(bool bSync, object[] vParam)
			{
				AchieveParams achieveParams = new AchieveParams();
				achieveParams.Id = id;
				achieveParams.OwnerName = param;
				achieveParams.AchvedTime = param2;
				CEventManager.Instance.FireEvent<AchieveParams>(EEventType.Event_ShareAchievement, achieveParams, null);
			}, new object[0]);
			return;
		}
		case EChatUrlType.TYPE_PLAYER:
		{
			if (isKuaFu)
			{
				MessageTipManager.ShowTips(2235, new object[0]);
				return;
			}
			// Convert.ToInt64 throws on a non-numeric guid. Clicking one's own name does nothing.
			long num9 = Convert.ToInt64(array[1]);
			if (mainPlayer.GUID == num9)
			{
				return;
			}
			// Robot senders have no server record, so their detail panel opens locally from
			// chatInfo; real players are queried by guid.
			if (chatInfo != null)
			{
				if (chatInfo.IsRobot)
				{
					UIManager.ShowUI(UIInfo.PlayerDetailUI, new UILoadTask.OnOpenUIDelegate(ChatTool.OpenUIOnCall_PlayerDetail), new object[]
					{
						true,
						chatInfo
					});
				}
				else
				{
					CG_ChatUserInfo_Ask cg_ChatUserInfo_Ask = new CG_ChatUserInfo_Ask();
					cg_ChatUserInfo_Ask.Guid = num9;
					NetworkSystem.Instance.SendMessage(cg_ChatUserInfo_Ask);
				}
			}
			else
			{
				CG_ChatUserInfo_Ask cg_ChatUserInfo_Ask2 = new CG_ChatUserInfo_Ask();
				cg_ChatUserInfo_Ask2.Guid = num9;
				NetworkSystem.Instance.SendMessage(cg_ChatUserInfo_Ask2);
			}
			return;
		}
		case EChatUrlType.TYPE_FRIEND_ADD:
		case EChatUrlType.TYPE_FRIEND_BG:
			// Friend links expect six parts. Part 1 is the guid, part 2 the name, and parts 4, 3
			// and 5 are passed as ints in that order; missing or non-numeric parts throw.
			GameManager.gameManager.FriendManager.PreAddOrDelFriend(array[2], int.Parse(array[4]), int.Parse(array[3]), long.Parse(array[1]), true, int.Parse(array[5]));
			return;
		case EChatUrlType.TYPE_FRIEND_UP:
			return;
		case EChatUrlType.TYPE_GUILD_DINNER_INVITE:
		{
			int dinnerType = Convert.ToInt32(array[1]);
			long creatorGuid = Convert.ToInt64(array[2]);
			if (Singleton<ObjManager>.Instance.MainPlayer.GUID == creatorGuid)
			{
				if (dinnerType == 1)
				{
					MessageTipManager.ShowTips(10235, new object[0]);
				}
				if (dinnerType == 2)
				{
					MessageTipManager.ShowTips(10258, new object[0]);
				}
				return;
			}
			DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
			// Part 3 is the end time as DateTime ticks, compared with server time; an expired
			// invite only shows a tip for dinner types 1 and 2.
			DateTime endDateTime = new DateTime(Convert.ToInt64(array[3]));
			if (curDateTime >= endDateTime)
			{
				if (dinnerType == 1)
				{
					MessageTipManager.ShowTips(10240, new object[0]);
				}
				if (dinnerType == 2)
				{
					MessageTipManager.ShowTips(10244, new object[0]);
				}
				return;
			}
			CG_ClickGuildDinnerUrl cg_ClickGuildDinnerUrl = new CG_ClickGuildDinnerUrl();
			cg_ClickGuildDinnerUrl.Type = Convert.ToInt32(array[1]);
			cg_ClickGuildDinnerUrl.CreatorId = creatorGuid;
			cg_ClickGuildDinnerUrl.EndTime = Convert.ToInt64(array[3]);
			NetworkSystem.Instance.SendMessage(cg_ClickGuildDinnerUrl);
			return;
		}
		case EChatUrlType.TYPE_OTHER_player:
		{
			if (isKuaFu)
			{
				MessageTipManager.ShowTips(2235, new object[0]);
				return;
			}
			CG_CheckOtherPlayerInfo cg_CheckOtherPlayerInfo = new CG_CheckOtherPlayerInfo();
			cg_CheckOtherPlayerInfo.Guid = Convert.ToInt64(array[1]);
			NetworkSystem.Instance.SendMessage(cg_CheckOtherPlayerInfo);
			return;
		}
		case EChatUrlType.TYPE_WORLDBOSS:
		{
			int num10 = -1;
			if (int.TryParse(array[1], out num10))
			{
				GameManager.gameManager.PlayerDataPool.WorldBossData.RequestGotoWorldBoss(num10, null);
			}
			return;
		}
		case EChatUrlType.TYPE_POSITION:
		case EChatUrlType.TYPE_POSITION_DUNGEON:
		{
			// Position links carry scene id, scene instance id, x and z, parsed with Parse, so
			// malformed parts throw before GoToPosition runs.
			int nSceneId = int.Parse(array[1]);
			int nSceneInstId = int.Parse(array[2]);
			float fPosX = float.Parse(array[3]);
			float fPosZ = float.Parse(array[4]);
			ChatTool.GoToPosition(nSceneId, nSceneInstId, fPosX, fPosZ);
			return;
		}
		case EChatUrlType.TYPE_GUILD_APPLY:
		{
			if (isKuaFu)
			{
				MessageTipManager.ShowTips(2235, new object[0]);
				return;
			}
			// Function-open bit 35 must be set before a guild application is sent; otherwise the
			// function's locked tip is shown.
			if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 35))
			{
				Tab_FunctionBase dataById2 = DataInstance<Tab_FunctionBase>.Instance.GetDataById(35);
				MessageTipManager.ShowTips(dataById2.LockedTipsID, new object[0]);
				return;
			}
			CG_ApplyPlayerGuild cg_ApplyPlayerGuild = new CG_ApplyPlayerGuild();
			cg_ApplyPlayerGuild.GuildId = long.Parse(array[1]);
			NetworkSystem.Instance.SendMessage(cg_ApplyPlayerGuild);
			return;
		}
		case EChatUrlType.TYPE_CUILIANITEM:
		{
			int num11 = -1;
			if (!int.TryParse(array[1], out num11))
			{
				return;
			}
			int iCuiLianLevel = 0;
			if (!int.TryParse(array[2], out iCuiLianLevel))
			{
				return;
			}
			Games.Item.CItem item2 = new Games.Item.CItem();
			item2.ItemId = num11;
			item2.ItemGuid = -1L;
			item2.CuiLianLevel = iCuiLianLevel;
			Singleton<TipsManager>.Instance.ShowCommonItemTips(item2, bIsRight, GameManager.gameManager.PlayerDataPool.ChatUrlPosition, false, null);
			return;
		}
		case EChatUrlType.TYPE_ACTIVITY:
		{
			int num12 = -1;
			if (int.TryParse(array[1], out num12))
			{
				// Activities 1 and 7 are gated by function-open bits 143 and 184; any other value
				// opens the world boss UI directly with that value.
				switch (num12)
				{
				case 1:
					if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 143))
					{
						MessageTipManager.ShowTips(14519, new object[0]);
						return;
					}
					break;
				case 7:
					if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 184))
					{
						MessageTipManager.ShowTips(14532, new object[0]);
						return;
					}
					break;
				}
				UIManager.ShowUI(UIInfo.WorldBossUI, new UILoadTask.OnOpenUIDelegate(WorldBossUILogic.OnItemBtnClick), new object[]
				{
					num12
				});
			}
			return;
		}
		case EChatUrlType.TYPE_SHENSHOUEQUIP:
		{
			ulong num13 = 0UL;
			if (!ulong.TryParse(array[1], out num13))
			{
				return;
			}
			ShowItem chatShowEquip2 = chatManager.GetChatShowEquip(num13);
			if (chatShowEquip2 != null && chatShowEquip2.ShenShouItem != null)
			{
				// The tips call takes no item argument, so the snapshot item and its id are placed
				// in PlayerDataPool first; the war-pet and zhanjia cases below follow the same
				// pattern.
				GameManager.gameManager.PlayerDataPool.TipShenShouEquipItem = chatShowEquip2.ShenShouItem;
				GameManager.gameManager.PlayerDataPool.m_ShenShouEquipId = chatShowEquip2.ShenShouItem.Id;
				Singleton<TipsManager>.Instance.ShowShenShouEquipTips(GameManager.gameManager.PlayerDataPool.ChatUrlPosition, true, false, false, -1, null);
			}
			else
			{
				CG_ChatClickUrl_Ask cg_ChatClickUrl_Ask2 = new CG_ChatClickUrl_Ask();
				cg_ChatClickUrl_Ask2.Type = (int)type;
				cg_ChatClickUrl_Ask2.Guid = num13;
				NetworkSystem.Instance.SendMessage(cg_ChatClickUrl_Ask2);
			}
			return;
		}
		case EChatUrlType.TYPE_WARPETEQUIP:
		{
			ulong num14 = 0UL;
			if (!ulong.TryParse(array[1], out num14))
			{
				return;
			}
			ShowItem chatShowEquip3 = chatManager.GetChatShowEquip(num14);
			if (chatShowEquip3 != null && chatShowEquip3.WarPetEquipItem != null)
			{
				GameManager.gameManager.PlayerDataPool.TipCombatPetEquipItem = chatShowEquip3.WarPetEquipItem;
				GameManager.gameManager.PlayerDataPool.m_WarPetEquipId = chatShowEquip3.WarPetEquipItem.TabId;
				Singleton<TipsManager>.Instance.ShowWarPetEquipTips(GameManager.gameManager.PlayerDataPool.ChatUrlPosition, true, false, false, -1, false, null);
			}
			else
			{
				CG_ChatClickUrl_Ask cg_ChatClickUrl_Ask3 = new CG_ChatClickUrl_Ask();
				cg_ChatClickUrl_Ask3.Type = (int)type;
				cg_ChatClickUrl_Ask3.Guid = num14;
				NetworkSystem.Instance.SendMessage(cg_ChatClickUrl_Ask3);
			}
			return;
		}
		case EChatUrlType.TYPE_ZHANJIAEQUIP:
		{
			ulong num15 = 0UL;
			if (!ulong.TryParse(array[1], out num15))
			{
				return;
			}
			ShowItem chatShowEquip4 = chatManager.GetChatShowEquip(num15);
			if (chatShowEquip4 != null && chatShowEquip4.ZhanJiaItem != null)
			{
				GameManager.gameManager.PlayerDataPool.TipZhanJiaEquipItem = chatShowEquip4.ZhanJiaItem;
				GameManager.gameManager.PlayerDataPool.m_ZhanJiaEquipId = chatShowEquip4.ZhanJiaItem.TabId;
				Singleton<TipsManager>.Instance.ShowZhanJiaEquipTips(GameManager.gameManager.PlayerDataPool.ChatUrlPosition, true, false, false, null, true);
			}
			else
			{
				CG_ChatClickUrl_Ask cg_ChatClickUrl_Ask4 = new CG_ChatClickUrl_Ask();
				cg_ChatClickUrl_Ask4.Type = (int)type;
				cg_ChatClickUrl_Ask4.Guid = num15;
				NetworkSystem.Instance.SendMessage(cg_ChatClickUrl_Ask4);
			}
			return;
		}
		case EChatUrlType.TYPE_TITAN:
		{
			int num16 = -1;
			if (int.TryParse(array[1], out num16))
			{
				UIManager.ShowUI(UIInfo.WorldServerUI, new UILoadTask.OnOpenUIDelegate(WorldServerUIControlcs.OnOpenUI), new object[]
				{
					num16
				});
			}
			return;
		}
		case EChatUrlType.TYPE_GENSHOU_RETURN:
		{
			int bossId = -1;
			if (int.TryParse(array[1], out bossId))
			{
				if (GameManager.gameManager.PlayerDataPool.CSQingXuanData.BattleCamp == 0)
				{
					MessageTipManager.ShowTips(1170051, new object[0]);
					return;
				}
				GameManager.gameManager.PlayerDataPool.WorldBossData.GoToWanMoDao(bossId, true);
			}
			return;
		}
		case EChatUrlType.TYPE_BOSS_REWARD:
		{
			ulong num17 = 0UL;
			if (!ulong.TryParse(array[1], out num17))
			{
				return;
			}
			ShowItem chatShowEquip5 = chatManager.GetChatShowEquip(num17);
			if (chatShowEquip5 != null)
			{
				// The cached snapshot's item id is shown as a template item tip.
				Games.Item.CItem cItem2 = new Games.Item.CItem();
				cItem2.ItemId = chatShowEquip5.Id;
				cItem2.ItemGuid = -1L;
				Singleton<TipsManager>.Instance.ShowCommonItemTips(cItem2, bIsRight, GameManager.gameManager.PlayerDataPool.ChatUrlPosition, false, null);
			}
			else
			{
				CG_ChatClickUrl_Ask cg_ChatClickUrl_Ask5 = new CG_ChatClickUrl_Ask();
				cg_ChatClickUrl_Ask5.Type = (int)type;
				cg_ChatClickUrl_Ask5.Guid = num17;
				NetworkSystem.Instance.SendMessage(cg_ChatClickUrl_Ask5);
			}
			return;
		}
		case EChatUrlType.TYPE_FUNCTIONOPEN:
		{
			int num18 = 0;
			if (!int.TryParse(array[1], out num18))
			{
				return;
			}
			// Values 1 to 6 open TreasureUI on cached panel indices 0, 1, 2, 3, 4 and 7. Cache and
			// switch run in the show callback so the UI exists. Value 2 is gated by mission data
			// of at least 101, values 3 to 6 by function-open bits; unknown values do nothing.
			switch (num18)
			{
			case 1:
				UIManager.ShowUI(UIInfo.TreasureUI, delegate(bool bSync, object[] vParam)
				{
					UIManager.AddCacheUIInfo(0);
					CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel, null);
				}, new object[0]);
				break;
			case 2:
			{
				int dataById3 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EM_SmithyMission);
				if (dataById3 >= 101)
				{
					UIManager.ShowUI(UIInfo.TreasureUI, delegate(bool bSync, object[] vParam)
					{
						UIManager.AddCacheUIInfo(1);
						CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel, null);
					}, new object[0]);
				}
				else
				{
					MessageTipManager.ShowTips(3339, new object[0]);
				}
				break;
			}
			case 3:
				if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 505))
				{
					UIManager.ShowUI(UIInfo.TreasureUI, delegate(bool bSync, object[] vParam)
					{
						UIManager.AddCacheUIInfo(2);
						CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel, null);
					}, new object[0]);
				}
				else
				{
					MessageTipManager.ShowTips(3339, new object[0]);
				}
				break;
			case 4:
				if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 237))
				{
					UIManager.ShowUI(UIInfo.TreasureUI, delegate(bool bSync, object[] vParam)
					{
						UIManager.AddCacheUIInfo(3);
						CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel, null);
					}, new object[0]);
				}
				else
				{
					MessageTipManager.ShowTips(3339, new object[0]);
				}
				break;
			case 5:
				if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 573))
				{
					UIManager.ShowUI(UIInfo.TreasureUI, delegate(bool bSync, object[] vParam)
					{
						UIManager.AddCacheUIInfo(4);
						CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel, null);
					}, new object[0]);
				}
				else
				{
					MessageTipManager.ShowTips(3339, new object[0]);
				}
				break;
			case 6:
				if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 574))
				{
					UIManager.ShowUI(UIInfo.TreasureUI, delegate(bool bSync, object[] vParam)
					{
						UIManager.AddCacheUIInfo(7);
						CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel, null);
					}, new object[0]);
				}
				else
				{
					MessageTipManager.ShowTips(3339, new object[0]);
				}
				break;
			}
			return;
		}
		case EChatUrlType.TYPE_COMPLEX_CLEARING:
			return;
		case EChatUrlType.TYPE_SPACEUMENSION:
		{
			int level = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
			Tab_ClientConfig dataById4 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(8004);
			// The required level is the Param of client config row 8004.
			if (level < dataById4.Param)
			{
				MessageTipManager.ShowTips(-1, new object[0]);
			}
			else
			{
				UIManager.ShowUI(UIInfo.GuildLuckyPacket, null, new object[0]);
			}
			return;
		}
		case EChatUrlType.TYPE_FLOWER:
		{
			UIManager.ShowUI(UIInfo.FlowerUI, delegate(bool bSync, object[] vParam)
			{
				// The callback reads chatInfo's Name and Guid when the panel opens, so flower
				// links need a non-null chatInfo.
				CEventManager.Instance.FireEvent<string, long, int>(EEventType.Event_FlowerUIOpen, chatInfo.Name, chatInfo.Guid, 103050001, null);
			}, new object[0]);
			return;
		}
		case EChatUrlType.TYPE_WANMODAO:
		{
			// Being in scene class 982 already only shows a tip. Otherwise the request is sent
			// only if that scene row exists, with type 0 and boss id 1351.
			if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == 982)
			{
				MessageTipManager.ShowTips(99245, new object[0]);
				return;
			}
			Tab_SceneClass dataById5 = DataInstance<Tab_SceneClass>.Instance.GetDataById(982);
			if (dataById5 == null)
			{
				return;
			}
			CG_GoToWanMoDao cg_GoToWanMoDao = new CG_GoToWanMoDao();
			cg_GoToWanMoDao.Type = 0;
			cg_GoToWanMoDao.BossId = 1351;
			NetworkSystem.Instance.SendMessage(cg_GoToWanMoDao);
			return;
		}
		}
	}

	/// <summary>
	/// Show callback for the robot case: vParam is [bool isRobot, ChatInfo]. It returns quietly if
	/// the panel object is not found.
	/// </summary>
	private static void OpenUIOnCall_PlayerDetail(bool bSync, object[] vParam)
	{
		GameObject uiByUIInfo = UIManager.GetUIByUIInfo(UIInfo.PlayerDetailUI);
		if (uiByUIInfo == null)
		{
			return;
		}
		PlayerDetailLogic component = ComponentFactory.Inst.GetComponent<PlayerDetailLogic>(uiByUIInfo, null);
		component.IsRobot = (bool)vParam[0];
		component.SetRobotInfo(vParam[1] as ChatInfo);
		component.UpdatePosition(true);
	}

	/// <summary>
	/// Asks for confirmation before travelling to a shared position. Nothing happens if the running
	/// scene's row is missing, scenes of type 2 refuse with a tip, and an unknown target scene
	/// shows a tip.
	/// </summary>
	public static void GoToPosition(int nSceneId, int nSceneInstId, float fPosX, float fPosZ)
	{
		Tab_SceneClass dataById = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
		if (dataById == null)
		{
			return;
		}
		if (dataById.Type == 2)
		{
			MessageTipManager.ShowTips(11003, new object[0]);
			return;
		}
		Tab_SceneClass dataById2 = DataInstance<Tab_SceneClass>.Instance.GetDataById(nSceneId);
		if (dataById2 == null)
		{
			MessageTipManager.ShowTips(1117, new object[0]);
			return;
		}
		string clientDictionaryString = StrDictionary.GetClientDictionaryString(1118, new object[0]);
		// The instance number is shown 1-based, so instance 0 appears as the scene name followed
		// by 1.
		string text = StrDictionary.GetClientDictionaryString(1119, new object[]
		{
			dataById2.Name + (nSceneInstId + 1)
		});
		AutoSearchPoint vParam = new AutoSearchPoint(nSceneId, fPosX, fPosZ, nSceneInstId);
		MessageBoxLogic.OpenOKCancelBox(text, clientDictionaryString, new MessageBoxLogic.OnOKClickParam(ChatTool.OnGotoPosition), null, vParam, null, NGUIText.Alignment.Center, 5, -1, null, null, null, null, null, -1);
	}

	/// <summary>
	/// OK handler for the confirmation box; vParam must be the AutoSearchPoint built by
	/// GoToPosition, otherwise it returns.
	/// </summary>
	private static void OnGotoPosition(object vParam)
	{
		AutoSearchPoint autoSearchPoint = vParam as AutoSearchPoint;
		if (autoSearchPoint == null)
		{
			return;
		}
		Tab_SceneClass dataById = DataInstance<Tab_SceneClass>.Instance.GetDataById(autoSearchPoint.SceneID);
		if (dataById == null)
		{
			return;
		}
		if (GameManager.gameManager.PlayerDataPool.AttrData.Level < dataById.LevelLimit)
		{
			// When the player is below the scene's level limit, a limit above 350 is shown as a
			// dictionary prefix plus the excess, and other limits are shown raw. A limit of 400
			// shows the prefix followed by 50.
			int num = dataById.LevelLimit - 350;
			if (num > 0)
			{
				string text = StrDictionary.GetClientDictionaryString(11450, new object[0]) + num;
				MessageTipManager.ShowTips(11002, new object[]
				{
					text
				});
			}
			else
			{
				MessageTipManager.ShowTips(11002, new object[]
				{
					dataById.LevelLimit
				});
			}
		}
		else
		{
			int worldBossIdBySceneId = WorldBossData.GetWorldBossIdBySceneId(autoSearchPoint.SceneID);
			// A target in a different scene or instance that has a world boss id goes through the
			// world boss travel request; otherwise pathfinding starts, and AfterAutoFindWay
			// receives the instance id.
			if ((GameManager.gameManager.PlayerDataPool.CurSceneClassId != autoSearchPoint.SceneID || GameManager.gameManager.PlayerDataPool.CurSceneInstId != autoSearchPoint.InstId) && worldBossIdBySceneId > 0)
			{
				GameManager.gameManager.PlayerDataPool.WorldBossData.RequestGotoWorldBoss(worldBossIdBySceneId, autoSearchPoint);
			}
			else
			{
				GameManager.gameManager.AutoSearch.BuildPath(autoSearchPoint, true, true, 2f, new AutoSearch.PathSearchDelegate(ChatTool.AfterAutoFindWay), new object[]
				{
					autoSearchPoint.InstId
				});
			}
		}
	}

	/// <summary>
	/// Takes a WorldBossData.PositionData, starts pathfinding to its point in the same way as
	/// OnGotoPosition, then closes the world boss travel tip.
	/// </summary>
	private static void GoToPosition(object vParam)
	{
		WorldBossData.PositionData positionData = vParam as WorldBossData.PositionData;
		AutoSearchPoint autoSearchPoint = positionData.Point;
		GameManager.gameManager.AutoSearch.BuildPath(autoSearchPoint, true, true, 2f, new AutoSearch.PathSearchDelegate(ChatTool.AfterAutoFindWay), new object[]
		{
			autoSearchPoint.InstId
		});
		UIManager.CloseUI(UIInfo.TipGotoWorldBoss, true, false, null, new object[0]);
	}

	/// <summary>
	/// Runs after pathfinding; vParams[0] is the target instance id as any object whose ToString
	/// parses as an int. If the player is in another instance, a mirror change to it is requested.
	/// </summary>
	public static void AfterAutoFindWay(params object[] vParams)
	{
		int num = int.Parse(vParams[0].ToString());
		if (GameManager.gameManager.PlayerDataPool.CurSceneInstId != num)
		{
			CG_ChangeSceneMirror cg_ChangeSceneMirror = new CG_ChangeSceneMirror();
			cg_ChangeSceneMirror.SceneInstId = num;
			Singleton<ObjManager>.Instance.MainPlayer.ChangeScene(cg_ChangeSceneMirror);
		}
	}

	/// <summary>
	/// Searches the backpack first, then the equip pack, and returns the first item with the guid.
	/// </summary>
	private static bool IsMyEquip(long lGuid, out Games.Item.CItem vItem)
	{
		vItem = null;
		List<Games.Item.CItem> list = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
		List<Games.Item.CItem> list2 = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
		for (int i = 0; i < list.Count; i++)
		{
			if (list[i].ItemGuid == lGuid)
			{
				vItem = list[i];
				return true;
			}
		}
		for (int i = 0; i < list2.Count; i++)
		{
			if (list2[i].ItemGuid == lGuid)
			{
				vItem = list2[i];
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Wraps content as NGUI colour markup: the colour tag, the text, then "[-]", which restores
	/// the previous colour.
	/// </summary>
	public static string SetTextColor(string color, string content)
	{
		StringBuilder stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append(color);
		stringBuilder.Append(content);
		stringBuilder.Append("[-]");
		string result = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		return result;
	}

	/// <summary>
	/// Turns a Color into an NGUI colour tag by bracketing the string from UIManager.
	/// </summary>
	public static string GetStringByColor(Color color)
	{
		StringBuilder stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append("[");
		stringBuilder.Append(UIManager.Instance().GetColorString(color));
		stringBuilder.Append("]");
		string result = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		return result;
	}

	/// <summary>
	/// Maps a channel to a colour slot, folding some channels onto shared slots, and returns null
	/// if the slot lies outside ChannalColor. style selects a block of 8: slot 3 with style 1 reads
	/// index 11 when it exists, otherwise falls back to index 3.
	/// </summary>
	public static string GetChannalColor(EChannalType type, int style = 0)
	{
		int num = (int)type;
		if (type == EChannalType.CHANNEL_MARRY)
		{
			num = 8;
		}
		else if (type == EChannalType.CHANNEL_GUILD_ENROLL || type == EChannalType.CHANNEL_GUILD_SET_PRESIDENT)
		{
			num = 7;
		}
		else if (type == EChannalType.CHANNEL_APPLY_FRIEND || type == EChannalType.CHANNEL_APPLY_FRIEND_1)
		{
			num = 2;
		}
		else if (type == EChannalType.CHANNEL_DEPSOIT || type == EChannalType.CHANNEL_COUNTRY || type == EChannalType.CHANNEL_SYSTEM_1)
		{
			num = 3;
		}
		if (num < 0 || num >= ColorManager.ChannalColor.Length)
		{
			return null;
		}
		if (num + style * 8 < ColorManager.ChannalColor.Length)
		{
			return ColorManager.ChannalColor[num + style * 8];
		}
		return ColorManager.ChannalColor[num];
	}

	/// <summary>
	/// Returns the sprite name for a channel's badge, or "" for channels with no badge.
	/// </summary>
	public static string GetChannalSprite(EChannalType type)
	{
		string result = "";
		switch (type)
		{
		case EChannalType.CHANNEL_WORLD:
			result = "talk_4";
			break;
		case EChannalType.CHANNEL_SYSTEM:
			result = "talk_3";
			break;
		case EChannalType.CHANNEL_RUMOR:
			result = "talk_5";
			break;
		case EChannalType.CHANNEL_PERSONAL:
			result = "talk_1";
			break;
		case EChannalType.CHANNEL_TEAM:
			result = "talk_2";
			break;
		case EChannalType.CHANNEL_GUILD:
			result = "talk_7";
			break;
		case EChannalType.CHANNEL_LOCAL:
			result = "talk_6";
			break;
		case EChannalType.CHANNEL_RUMOR_1:
			result = "talk_8";
			break;
		case EChannalType.CHANNEL_MARRY:
			result = "talk_8";
			break;
		case EChannalType.CHANNEL_DEPSOIT:
			result = "talk_9";
			break;
		case EChannalType.CHANNEL_SYSTEM_1:
			result = "talk_10";
			break;
		case EChannalType.CHANNEL_COUNTRY:
			result = "talk_11";
			break;
		}
		return result;
	}

	/// <summary>
	/// Looks up the channel's display name from the client dictionary; several channels share an
	/// entry, and unmapped channels return "".
	/// </summary>
	public static string GetChannelLabel(EChannalType channel)
	{
		string result = "";
		switch (channel)
		{
		case EChannalType.CHANNEL_WORLD:
			result = StrDictionary.GetClientDictionaryString(1672085, new object[0]);
			break;
		case EChannalType.CHANNEL_SYSTEM:
			result = StrDictionary.GetClientDictionaryString(1672086, new object[0]);
			break;
		case EChannalType.CHANNEL_RUMOR:
			result = StrDictionary.GetClientDictionaryString(1672087, new object[0]);
			break;
		case EChannalType.CHANNEL_PERSONAL:
			result = StrDictionary.GetClientDictionaryString(1672088, new object[0]);
			break;
		case EChannalType.CHANNEL_TEAM:
			result = StrDictionary.GetClientDictionaryString(1672089, new object[0]);
			break;
		case EChannalType.CHANNEL_GUILD:
			result = StrDictionary.GetClientDictionaryString(1672090, new object[0]);
			break;
		case EChannalType.CHANNEL_LOCAL:
			result = StrDictionary.GetClientDictionaryString(1672091, new object[0]);
			break;
		case EChannalType.CHANNEL_DEFAULT:
			result = StrDictionary.GetClientDictionaryString(1672088, new object[0]);
			break;
		case EChannalType.CHANNEL_RUMOR_1:
			result = StrDictionary.GetClientDictionaryString(1672088, new object[0]);
			break;
		case EChannalType.CHANNEL_MARRY:
			result = StrDictionary.GetClientDictionaryString(1672084, new object[0]);
			break;
		case EChannalType.CHANNEL_DEPSOIT:
			result = StrDictionary.GetClientDictionaryString(1672092, new object[0]);
			break;
		case EChannalType.CHANNEL_SHORTCUT:
			result = StrDictionary.GetClientDictionaryString(1672084, new object[0]);
			break;
		case EChannalType.CHANNEL_COUNTRY:
			result = StrDictionary.GetClientDictionaryString(1672095, new object[0]);
			break;
		case EChannalType.CHANNEL_SYSTEM_1:
			result = StrDictionary.GetClientDictionaryString(1672094, new object[0]);
			break;
		}
		return result;
	}

	/// <summary>
	/// The copy gets its own Params list, so adding to or clearing one record's params leaves the
	/// other unchanged.
	/// </summary>
	public static UrlData CloneUrlData(UrlData vSource)
	{
		UrlData urlData = new UrlData();
		urlData.ShowStr = vSource.ShowStr;
		urlData.StartPos = vSource.StartPos;
		urlData.UrlType = vSource.UrlType;
		for (int i = 0; i < vSource.Params.Count; i++)
		{
			string item = vSource.Params[i];
			urlData.Params.Add(item);
		}
		return urlData;
	}

	/// <summary>
	/// Rebuilds the set from Tab_ShieldingSymbol. Only the first character of each entry is used,
	/// and empty entries are skipped.
	/// </summary>
	public static void InitShieldingSymbolData()
	{
		ChatTool.shieldingSymbol.Clear();
		List<Tab_ShieldingSymbol> listData = DataInstance<Tab_ShieldingSymbol>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if (listData[i].StrSymbol.Length > 0 && !ChatTool.shieldingSymbol.Contains(listData[i].StrSymbol[0]))
			{
				ChatTool.shieldingSymbol.Add(listData[i].StrSymbol[0]);
			}
		}
	}

	/// <summary>
	/// Removes every character found in shieldingSymbol. Indices are collected first and then
	/// removed from the highest, so earlier indices stay valid: "a#b#" with "#" shielded gives
	/// indices 1 and 3 and becomes "ab".
	/// </summary>
	public static string CleanString(string source)
	{
		List<int> list = MyListPool<int>.Get();
		for (int i = 0; i < source.Length; i++)
		{
			if (ChatTool.shieldingSymbol.Contains(source[i]))
			{
				list.Add(i);
			}
		}
		string text = source;
		for (int j = list.Count - 1; j >= 0; j--)
		{
			text = text.Remove(list[j], 1);
		}
		MyListPool<int>.Recycle(list);
		return text;
	}

	/// <summary>
	/// Called from the static constructor and safe to call again, since the rebuild clears the set
	/// first.
	/// </summary>
	public static void Init()
	{
		ChatTool.InitShieldingSymbolData();
	}

	/// <summary>
	/// Returns text unchanged; the list, channel and sender flag are not read.
	/// </summary>
	public static string CheckShieldString(string text, List<UrlData> lstUrl = null, EChannalType channal = EChannalType.CHANNEL_RUMOR_1, bool bUserSend = false)
	{
		return text;
	}
}
