/*
 * Keeps login-time state: the nested AccountData holds account, session, channel, server and SDK
 * fields, and the outer class adds server and notice tables parsed line by line from text.
 * ReadSvrLst and ReadNotices add rows without clearing first, so repeated calls merge and keep the
 * first row seen for each ID. AccountData mirrors the account into PlayerPreferenceData whenever
 * it is set, cleared or generated.
 */
using System.Collections.Generic;
using Shark;

public class LoginData
{
    public class AccountData
    {
        public bool                m_bInit       = false;
        public long                m_nGameStartTime = 0;
        public string              m_account     = string.Empty;
        public string              m_accountName = string.Empty;
        public string              m_strSession  = string.Empty;
        public string              m_strSign     = string.Empty;
        public bool                m_bIsSavedAccount = false;
        public int                 m_nIdChannel  = -1;
        public string              m_strChannelData = string.Empty;
        public string              m_strGameId = string.Empty;
        public string              m_strGameKey = string.Empty;
        public string              m_strServerName = string.Empty;
        public int                 m_nServerId = -1;
        public string              m_strToken = string.Empty;
        public string              m_strVerifyUrl = string.Empty;
        public string              m_pf = string.Empty; //pf
        public string              m_pfkey = string.Empty; //pfkey
        public int                 ysdkLoginType = 0; //ysdk的登录类型，0: QQ, 1: WX
        public string              m_accessToken = string.Empty; //accessToken
        public string              m_time = string.Empty;
        public string              m_sdkUserId = string.Empty;
        public string              m_strOaid = string.Empty; //新加的sdk charge暂时先从这边使用
        public string              m_CpdPi;
        public string              m_strUmid = string.Empty;
        //未成年
        public int                 m_nUnderAge = 0; //是否在游戏里弹出未成年弹窗
        public int                 m_IsVisitor = 0; //游戏平台是否需要防沉迷，不管是否游客（登录返回值）

        /// <summary>
        /// Only in the Unity editor does a new instance fill itself with a test account, reusing
        /// the last saved account or creating a tick-based one.
        /// </summary>
        public AccountData()
        {
            if (EnvUtils.IsUnity_Editor())
            {
                SetTestData(GetTestAccount());
            }
        }
        
        /// <summary>
        /// Marks the data initialised with an empty session and sign and channel -1, and saves the
        /// account as the last account.
        /// </summary>
        public void SetTestData(string account)
        {
            m_account    = account;
            m_strSession = string.Empty;
            m_strSign    = string.Empty;
            m_bInit      = true;
            m_nIdChannel = -1;
            PlayerPreferenceData.LastAccount = m_account;
        }

        /// <summary>
        /// Keeps the validation info as the session, empties the account and marks the data
        /// initialised.
        /// </summary>
        public void SetChannelData(string validateInfo)
        {
            m_account    = string.Empty;
            m_strSession = validateInfo;
            m_bInit      = true;
        }

        /// <summary>
        /// userID 用户ID
        /// sign   用户签名字段
        /// accessToken 调用API的临时授权码 失效时间90天，同步服务端获取api的token必需
        /// </summary>
        public void SetAccountInfo(string userID, string sign, string accessToken, int gameServerValidateInfo)
        {
            // Writes the user ID to both preference keys and keeps the sign on this instance.
            PlayerPreferenceData.LastAccount = userID;

            PlayerPreferenceData.UserID = userID;
            
            m_strSign = sign;
        }

        /// <summary>
        /// Clears account, name, session and both flags and empties both preference keys, so a
        /// later GetTestAccount generates a fresh tick-based account.
        /// </summary>
        public void CleanData()
        {
            m_account     = string.Empty;
            m_accountName = string.Empty;
            m_strSession  = string.Empty;
            m_bInit       = false;
            m_bIsSavedAccount = false;
            PlayerPreferenceData.LastAccount = string.Empty;
            PlayerPreferenceData.UserID = string.Empty;
        }
        
        private string GetTestAccount()
        {
            string account = PlayerPreferenceData.LastAccount;
            if (string.IsNullOrEmpty(account))
            {
                // The current local time's tick count gives a numeric string, which is saved so
                // later runs reuse it.
                account = System.DateTime.Now.Ticks.ToString();
                PlayerPreferenceData.LastAccount = account;
            }

            return account;
        }
    }

    public AccountData AccData = new AccountData();
    public Dictionary<int, Tab_fwqlist> ServerList = new Dictionary<int, Tab_fwqlist>();
    public Dictionary<int, Tab_gonggao> NoticeList = new Dictionary<int, Tab_gonggao>();
    public Dictionary<int, Tab_fwqlist> SecServerList = new Dictionary<int, Tab_fwqlist>();
    
    public void ReadSvrLst(string txtSvrLst)
    {
        // ##id    #team   #name  #url  #ispublic

        string[] allLines = txtSvrLst.Split('\n');
        // Starts at 1, so the first line is never parsed; blank lines and lines starting with #
        // are also skipped. Splitting on the newline alone leaves any carriage return on each line
        // passed to Load.
        for (int i=1; i<allLines.Length; ++i)
        {          
            if (string.IsNullOrEmpty(allLines[i]) || allLines[i].StartsWith("#"))
                continue;

            
            Tab_fwqlist data = new Tab_fwqlist();
            data.Load(allLines[i]);
            // When an ID repeats, the first row is kept.
            if (!ServerList.ContainsKey(data.Id))
            {
                ServerList.Add(data.Id, data);
            }
        }
    }

    public void ReadNotices(string txtNotices)
    {
        // ##id    #title  #body  
        string[] allLines = txtNotices.Split('\n');
        // Same parsing rules as ReadSvrLst: the first line, blank lines and lines starting with #
        // are skipped, and the first row per ID is kept.
        for (int i=1; i<allLines.Length; ++i)
        {
            if (string.IsNullOrEmpty(allLines[i]) || allLines[i].StartsWith("#"))
                continue;

            Tab_gonggao data = new Tab_gonggao();
            data.Load(allLines[i]);
            if (!NoticeList.ContainsKey(data.ID))
            {
                NoticeList.Add(data.ID, data);
            }
        }
    }
}
