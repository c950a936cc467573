/*
 * Fetches the logged-in account's character list and the pre-login notices over HTTP, and
 * publishes the parsed results as game events. GetAccountInfo runs a blocking chain:
 * BeginGetResponse leads to RespCallback, which leads to repeated ReadCallBack calls, and the
 * static allDone event wakes the caller when the chain ends. StartGetAccount either reuses a
 * character list cached in PlayerPreferenceData for the same account and day, or starts the
 * RequestCharList coroutine. GetSystemNotice and GetAccountInfo2 send synchronous form POSTs built
 * by CreatePostHttpRequest. A successful character fetch stores the account, a month-day key and
 * the raw JSON, which StartGetAccount later checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Games.GlobeDefine;
using LitJson;
using Shark;
using UnityEngine;
using UnityEngine.Networking;

public class AccountInfo
{
	/// <summary>
	/// Carries one request through the asynchronous callbacks as their AsyncState. Each read fills
	/// BufferRead, and the decoded text is appended to requestData.
	/// </summary>
	public class RequestState
	{
		private const int BUFFER_SIZE = 1024;

		public StringBuilder requestData;

		public byte[] BufferRead;

		public HttpWebRequest request;

		public HttpWebResponse response;

		public Stream streamResponse;

		public RequestState()
		{
			BufferRead = new byte[1024];
			requestData = new StringBuilder("");
			request = null;
			streamResponse = null;
		}
	}

	public class AccountData
	{
		public string charId;

		public string world;

		public string charName;

		public string charMenPai;

		public string charTransfer;

		public string charLevel;

		public string charSex;
	}

	public class AccountDataLst
	{
		public List<AccountData> accountInfoList;
	}

	private const int BUFFER_SIZE = 1024;

	private const int DefaultTimeout = 10000;

	/// <summary>
	/// Blocks GetAccountInfo until RespCallback fails or ReadCallBack reaches the end of the
	/// stream. Either callback sets it, on a thread-pool thread.
	/// </summary>
	public static ManualResetEvent allDone = new ManualResetEvent(false);

	/// <summary>
	/// Runs when the 10000 ms wait registered in GetAccountInfo expires before the response
	/// arrives. Aborting the request makes EndGetResponse throw a WebException in RespCallback,
	/// which then sets allDone so the caller stops waiting.
	/// </summary>
	private static void TimeoutCallback(object state, bool timedOut)
	{
		if (timedOut && (state as HttpWebRequest) != null)
		{
			((WebRequest)state).Abort();
		}
	}

	public static void GetAccountInfo()
	{
		string text = "https://account.example/accountinfo";
		string estr = "?account=" + GameManager.gameManager.LoginInfo.AccData.m_account;
		try
		{
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(text + estr);
			RequestState state = new RequestState();
			state.request = httpWebRequest;
			IAsyncResult asyncResult = ((WebRequest)httpWebRequest).BeginGetResponse(RespCallback, state);
			ThreadPool.RegisterWaitForSingleObject(asyncResult.AsyncWaitHandle, TimeoutCallback, httpWebRequest, 10000, executeOnlyOnce: true);
			// The calling thread stays blocked here until the callback chain signals allDone.
			allDone.WaitOne();
			((WebResponse)state.response).Close();
		}
		catch (WebException ex)
		{
			LogModule.ErrorLog("AccountInfo WebException : Message = " + ex.Message + " Status = " + ex.Status);
		}
		catch (Exception ex2)
		{
			LogModule.ErrorLog("AccountInfo Exception : Source = " + ex2.Source + " Message = " + ex2.Message);
		}
	}

	/// <summary>
	/// Completes the response and starts the first asynchronous read, handing ReadCallBack the same
	/// state. Only a WebException is caught here, and it sets allDone so the waiting caller wakes.
	/// </summary>
	private static void RespCallback(IAsyncResult asynchronousResult)
	{
		try
		{
			RequestState requestState = (RequestState)asynchronousResult.AsyncState;
			HttpWebRequest request = requestState.request;
			requestState.response = (HttpWebResponse)((WebRequest)request).EndGetResponse(asynchronousResult);
			Stream responseStream = ((WebResponse)requestState.response).GetResponseStream();
			requestState.streamResponse = responseStream;
			IAsyncResult asyncResult = responseStream.BeginRead(requestState.BufferRead, 0, 1024, ReadCallBack, requestState);
		}
		catch (WebException ex)
		{
			LogModule.ErrorLog("AccountInfo RespCallback WebException : Message = " + ex.Message + " Status = " + ex.Status);
			allDone.Set();
		}
	}

	private static void ReadCallBack(IAsyncResult asyncResult)
	{
		try
		{
			RequestState requestState = (RequestState)asyncResult.AsyncState;
			Stream streamResponse = requestState.streamResponse;
			// EndRead returns the number of bytes read, and 0 marks the end of the stream.
			int num = streamResponse.EndRead(asyncResult);
			if (num <= 0)
			{
				// The body is logged only when more than one character has been collected.
				if (requestState.requestData.Length > 1)
				{
					string arg = requestState.requestData.ToString();
					OutLog.Log(123, "AccountInfo: " + arg);
				}
				streamResponse.Close();
			}
			else
			{
				// Each chunk is decoded as ASCII on its own and appended, then the next read is
				// queued. The return skips allDone.Set, so the caller keeps waiting until the
				// final callback.
				requestState.requestData.Append(Encoding.ASCII.GetString(requestState.BufferRead, 0, num));
				IAsyncResult asyncResult2 = streamResponse.BeginRead(requestState.BufferRead, 0, 1024, ReadCallBack, requestState);
				return;
			}
		}
		catch (WebException ex)
		{
			LogModule.ErrorLog("AccountInfo ReadCallBack WebException : Message = " + ex.Message + " Status = " + ex.Status);
		}
		catch (IOException ex2)
		{
			LogModule.ErrorLog("AccountInfo ReadCallBack IOException : Message = " + ex2.Message);
		}
		// Reached at the end of the stream or after a caught read error, and releases the waiting
		// caller.
		allDone.Set();
	}

	public static void GetSystemNotice()
	{
		LoginData loginInfo = GameManager.gameManager.LoginInfo;
		string url = "http://notice.example/emailNotice/getBeforeLoginNotice.page";
		string text = "?channelId=" + loginInfo.AccData.m_strChannelData + "&serverId=" + loginInfo.AccData.m_nServerId;
		// No extra headers are sent. The channel and server ids go in the POST body as form
		// fields.
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		Dictionary<string, string> dictionary2 = new Dictionary<string, string>();
		dictionary2.Add("channelId", loginInfo.AccData.m_strChannelData.ToString());
		dictionary2.Add("serverId", loginInfo.AccData.m_nServerId.ToString());
		HttpWebRequest httpWebRequest = null;
		try
		{
			// Writes the body with a 15 s timeout, and GetResponse then blocks the calling thread
			// until the reply arrives or the timeout passes.
			httpWebRequest = CreatePostHttpRequest(url, dictionary, dictionary2, 15000);
			HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
			string text2 = string.Empty;
			using (Stream stream = httpWebResponse.GetResponseStream())
			{
				using (StreamReader streamReader = new StreamReader(stream, Encoding.UTF8))
				{
					text2 = streamReader.ReadToEnd();
					try
					{
						// Expects an object with a noticeList array of string fields. A non-object
						// reply fires no event.
						JsonData jsonData = JsonMapper.ToObject(text2);
						if (jsonData is IDictionary)
						{
							jsonData = jsonData["noticeList"];
							JsonData[] array = JsonMapper.ToObject<JsonData[]>(jsonData.ToJson());
							List<PlacardLeftTableItem.placardInfo> list = new List<PlacardLeftTableItem.placardInfo>();
							JsonData[] array2 = array;
							foreach (JsonData jsonData2 in array2)
							{
								jsonData = jsonData2;
								PlacardLeftTableItem.placardInfo placardInfo = new PlacardLeftTableItem.placardInfo();
								placardInfo.Content = (string)jsonData["content"];
								placardInfo.Name = (string)jsonData["leftTitle"];
								placardInfo.RightTitle = (string)jsonData["noticeTitle"];
								placardInfo.SignatureDate = (string)jsonData["signatureDate"];
								placardInfo.SignatureName = (string)jsonData["signature"];
								// Only the exact string "true" makes the signature visible, and
								// any other value leaves it hidden.
								if ((string)jsonData["signatureVisible"] == "true")
								{
									placardInfo.SignatureVisible = true;
								}
								else
								{
									placardInfo.SignatureVisible = false;
								}
								list.Add(placardInfo);
							}
							CEventManager.Instance.FireEvent<List<PlacardLeftTableItem.placardInfo>>(EEventType.Event_UpdateOwnePlacardInfo, list);
						}
					}
					catch (Exception)
					{
					}
					streamReader.Close();
				}
				stream.Flush();
				stream.Close();
			}
		}
		catch (Exception ex)
		{
			LogModule.ErrorLog("[Error]:Exception:" + ex.Message + " " + ex.StackTrace);
		}
		finally
		{
			if (httpWebRequest != null)
			{
				// Aborting in finally releases the connection on both the success and the failure
				// paths.
				httpWebRequest.Abort();
			}
		}
	}

	public static void StartGetAccount()
	{
		bool flag = true;
		// The day key holds no year. For example, March 7 gives 3*100+7 = 307.
		int num = DateTime.Now.Month * 100 + DateTime.Now.Day;
		// The cache is used only when the day key and the account both match, the stored text is
		// non-empty, and it parses to at least one character. Otherwise the list is requested
		// again.
		if (num == PlayerPreferenceData.LastDateRequestCharList)
		{
			if (GameManager.gameManager.LoginInfo.AccData.m_account.Equals(PlayerPreferenceData.LastAccountRequestCharList))
			{
				if (!PlayerPreferenceData.CharListData.Equals(""))
				{
					List<LoginUI.OwnedAccountData> list = GetCharListByString(PlayerPreferenceData.CharListData);
					if (list != null && list.Count > 0)
					{
						flag = false;
						CEventManager.Instance.FireEvent<List<LoginUI.OwnedAccountData>>(EEventType.Event_UpdateOwnedAccountList, list);
					}
				}
			}
		}
		if (flag)
		{
			StartCoroutineManager.inst.StartCoroutine(RequestCharList());
		}
	}

	/// <summary>
	/// Parses character-list JSON into OwnedAccountData entries and converts the numeric strings
	/// with Convert. Any parse or conversion failure returns null, which callers treat the same as
	/// an empty list.
	/// </summary>
	private static List<LoginUI.OwnedAccountData> GetCharListByString(string strCharListData)
	{
		try
		{
			List<LoginUI.OwnedAccountData> list = new List<LoginUI.OwnedAccountData>();
			JsonData jsonData = JsonMapper.ToObject(strCharListData);
			if (!(jsonData is IDictionary))
			{
				// Setting the stored day to 0 means the cache can never match, because the
				// smallest day key is 101 (January 1).
				PlayerPreferenceData.LastDateRequestCharList = 0;
				return null;
			}
			jsonData = jsonData["accountInfoList"];
			// The whole string is mapped again, this time onto AccountDataLst through its
			// accountInfoList field.
			AccountDataLst accountDataLst = JsonMapper.ToObject<AccountDataLst>(strCharListData);
			for (int i = 0; i < accountDataLst.accountInfoList.Count; i++)
			{
				AccountData accountData = accountDataLst.accountInfoList[i];
				LoginUI.OwnedAccountData ownedAccountData = new LoginUI.OwnedAccountData();
				ownedAccountData.lCharId = Convert.ToInt64(accountData.charId);
				ownedAccountData.nServerId = Convert.ToInt32(accountData.world);
				ownedAccountData.charName = accountData.charName;
				ownedAccountData.nMenPai = Convert.ToInt32(accountData.charMenPai);
				ownedAccountData.nTransfer = Convert.ToInt32(accountData.charTransfer);
				ownedAccountData.nLevel = Convert.ToInt32(accountData.charLevel);
				ownedAccountData.sex = Convert.ToInt32(accountData.charSex);
				list.Add(ownedAccountData);
			}
			return list;
		}
		catch
		{
			return null;
		}
	}

	private static IEnumerator RequestCharList()
	{
		if (string.IsNullOrEmpty(GameManager.gameManager.LoginInfo.AccData.m_account))
		{
			yield break;
		}
		// The base URL comes from the StringParam of this client-config row. If the row is
		// missing, the URL is empty.
		Tab_ClientConfig dataById = DataInstance<Tab_ClientConfig>.Instance.GetDataById(90104);
		string url = string.Empty;
		if (dataById != null)
		{
			url = dataById.StringParam;
		}
		string getData = "?account=" + GameManager.gameManager.LoginInfo.AccData.m_account;
		string tarURL = url + getData;
		if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
		{
			LogModule.DebugLog("### GetCharList1:" + tarURL);
		}
		UnityWebRequest req = UnityWebRequest.Get(tarURL);
		// Suspends the coroutine until the request completes.
		yield return req.SendWebRequest();
		string msg = req.downloadHandler.text;
		// The reply counts as a success only when there is no error and the body is not empty.
		if (string.IsNullOrEmpty(req.error) && !string.IsNullOrEmpty(msg))
		{
			List<LoginUI.OwnedAccountData> lstChar = GetCharListByString(msg);
			if (lstChar != null && lstChar.Count > 0)
			{
				if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
				{
					LogModule.DebugLog(msg);
				}
				CEventManager.Instance.FireEvent(EEventType.Event_UpdateOwnedAccountList, lstChar);
				PlayerPreferenceData.LastAccountRequestCharList = GameManager.Instance.LoginInfo.AccData.m_account;
				PlayerPreferenceData.LastDateRequestCharList = DateTime.Now.Month * 100 + DateTime.Now.Day;
				// Only responses shorter than 102400 characters are stored as the cached list
				// text.
				if (msg.Length < 102400)
				{
					PlayerPreferenceData.CharListData = msg;
				}
			}
			else if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
			{
				LogModule.DebugLog("### GetCharList2: no lst char.");
			}
		}
		else if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
		{
			LogModule.DebugLog("### GetCharList2:" + req.error);
		}
	}

	/// <summary>
	/// Despite being an iterator, it does all its network work synchronously during the first
	/// MoveNext and blocks the thread that drives it.
	/// </summary>
	private static IEnumerator GetAccountInfo2()
	{
		if (string.IsNullOrEmpty(GameManager.gameManager.LoginInfo.AccData.m_account))
		{
			yield break;
		}
		string url = "https://account.example/accountinfo";
		string getData = "?account=" + GameManager.gameManager.LoginInfo.AccData.m_account;
		Dictionary<string, string> headers = new Dictionary<string, string>();
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters.Add("account", GameManager.gameManager.LoginInfo.AccData.m_account);
		HttpWebRequest vRequest = null;
		try
		{
			vRequest = CreatePostHttpRequest(url, headers, parameters, 15000);
			HttpWebResponse vResponse = (HttpWebResponse)vRequest.GetResponse();
			string strResponse = string.Empty;
			using (Stream streamResponse = vResponse.GetResponseStream())
			{
				using (StreamReader readStream = new StreamReader(streamResponse, Encoding.UTF8))
				{
					strResponse = readStream.ReadToEnd();
					try
					{
						JsonData jd = JsonMapper.ToObject(strResponse);
						// Leaving here still disposes the reader and stream through the enclosing
						// using blocks.
						if (!(jd is IDictionary))
						{
							yield break;
						}
						jd = jd["accountInfoList"];
						JsonData[] arr = JsonMapper.ToObject<JsonData[]>(jd.ToJson());
						List<LoginUI.OwnedAccountData> lst = new List<LoginUI.OwnedAccountData>();
						JsonData[] array = arr;
						foreach (JsonData item in array)
						{
							jd = item;
							LoginUI.OwnedAccountData vAccountData = new LoginUI.OwnedAccountData();
							vAccountData.lCharId = Convert.ToInt64((string)jd["charId"]);
							vAccountData.nServerId = Convert.ToInt32((string)jd["world"]);
							vAccountData.charName = (string)jd["charName"];
							vAccountData.nMenPai = Convert.ToInt32((string)jd["charMenPai"]);
							vAccountData.nTransfer = Convert.ToInt32((string)jd["charTransfer"]);
							vAccountData.nLevel = Convert.ToInt32((string)jd["charLevel"]);
							vAccountData.sex = Convert.ToInt32((string)jd["charSex"]);
							lst.Add(vAccountData);
						}
						// Unlike RequestCharList, this fires the event even for an empty list. The
						// cache is written only when the list has entries.
						CEventManager.Instance.FireEvent(EEventType.Event_UpdateOwnedAccountList, lst);
						if (lst.Count > 0)
						{
							PlayerPreferenceData.LastAccountRequestCharList = GameManager.Instance.LoginInfo.AccData.m_account;
							PlayerPreferenceData.LastDateRequestCharList = DateTime.Now.Month * 100 + DateTime.Now.Day;
							if (strResponse.Length < 102400)
							{
								PlayerPreferenceData.CharListData = strResponse;
							}
						}
					}
					catch (Exception)
					{
					}
					readStream.Close();
				}
				streamResponse.Flush();
				streamResponse.Close();
			}
		}
		catch (Exception ex)
		{
			LogModule.ErrorLog("[Error]:Exception:" + ex.Message + " " + ex.StackTrace);
		}
		finally
		{
			if (vRequest != null)
			{
				vRequest.Abort();
			}
		}
		yield return 0;
	}

	/// <summary>
	/// Builds a form-encoded POST and, when parameters exist, writes the body before returning. The
	/// caller then only calls GetResponse.
	/// </summary>
	public static HttpWebRequest CreatePostHttpRequest(string url, IDictionary<string, string> httpHeaders, IDictionary<string, string> parameters, int timeout)
	{
		// An empty URL also raises ArgumentNullException.
		if (string.IsNullOrEmpty(url))
		{
			throw new ArgumentNullException("url");
		}
		HttpWebRequest httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
		httpWebRequest.Method = "POST";
		httpWebRequest.ContentType = "application/x-www-form-urlencoded";
		// Timeout covers GetResponse and GetRequestStream. ReadWriteTimeout covers reading from
		// and writing to the streams.
		httpWebRequest.Timeout = timeout;
		httpWebRequest.ReadWriteTimeout = timeout;
		// Sending without chunking needs a known ContentLength, which is set below. With KeepAlive
		// off, each request uses its own connection.
		httpWebRequest.SendChunked = false;
		httpWebRequest.TransferEncoding = null;
		httpWebRequest.KeepAlive = false;
		if (httpHeaders != null && httpHeaders.Count > 0)
		{
			foreach (KeyValuePair<string, string> httpHeader in httpHeaders)
			{
				httpWebRequest.Headers.Set(httpHeader.Key, httpHeader.Value);
			}
		}
		if (parameters != null && parameters.Count > 0)
		{
			StringBuilder stringBuilder = new StringBuilder();
			int num = 0;
			// The body joins the pairs as key=value with &. For example, channelId "a" and
			// serverId "3" give "channelId=a&serverId=3". Keys and values are inserted as given.
			foreach (string key in parameters.Keys)
			{
				if (num > 0)
				{
					stringBuilder.AppendFormat("&{0}={1}", key, parameters[key]);
				}
				else
				{
					stringBuilder.AppendFormat("{0}={1}", key, parameters[key]);
				}
				num++;
			}
			byte[] bytes = Encoding.UTF8.GetBytes(stringBuilder.ToString());
			// ContentLength is set before GetRequestStream is opened. Without parameters, no body
			// is written and the length is left unset.
			httpWebRequest.ContentLength = bytes.Length;
			using (Stream stream = httpWebRequest.GetRequestStream())
			{
				stream.Write(bytes, 0, bytes.Length);
				stream.Close();
			}
		}
		return httpWebRequest;
	}
}
