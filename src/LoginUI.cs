using System.Collections;
using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// The login screen (UI 31): the player types an account and picks a server from Tab_fwqlist (the
/// last server used, else the first row), then Login connects to the server's address
/// (NetworkSystem.ConnectServer) and, once connected, sends Msg_CS_Ask_Login with the account. The
/// server replies (GC_LOGIN_RET, then the scene entry) take the game on from there. The account
/// and server are remembered in the player's settings.
/// AttributeList: objects 0 the account input (UIInput), 1 the chosen server (SelectedServerInfo),
/// 2 the server list root, 3 its grid, 4 a server row template; buttons 0 login, 1 open the server
/// list.
/// </summary>
public class LoginUI : ComponentBase
{
    /// <summary>A role the account owns on some server, as the account service lists it.</summary>
    public class OwnedAccountData
    {
        public long lCharId;
        public int nServerId;
        public string charName;
        public int nMenPai;
        public int nTransfer;
        public int nLevel;
        public int sex;
    }

    // Seconds to wait for the connection before giving up.
    public const float ConnectTimeOut = 10f;

    public static bool IsShowSvrLst { get; private set; }

    private UIInput m_AccountInput;
    private SelectedServerInfo m_CurServerInfo;
    private GameObject m_ServerListRoot;
    private UIGrid m_ServerGrid;
    private GameObject m_ServerItemPrefab;
    private GameObject m_ItemRoot;
    private Tab_fwqlist m_CurServer = null;
    private bool m_bLogining = false;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_AccountInput = attrList.m_lstGameObj[0].GetComponent<UIInput>();
        m_CurServerInfo = CheckAndAddComp<SelectedServerInfo>(attrList.m_lstGameObj[1]);
        m_ServerListRoot = attrList.m_lstGameObj[2];
        m_ServerGrid = attrList.m_lstGameObj[3].GetComponent<UIGrid>();
        m_ServerItemPrefab = attrList.m_lstGameObj[4];
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnLoginBtnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OpenServerList));

        m_AccountInput.value = PlayerPreferenceData.LastAccount;
        SelectServer(FindServer(PlayerPreferenceData.LastServer));
        CloseServerList();
        // The notice comes up over the login screen at the start.
        UIManager.ShowUI(UIInfo.PlacardUI);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseServerUI, CloseServerList);
        m_bLogining = false;
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseServerUI, CloseServerList);
        IsShowSvrLst = false;
    }

    /// <summary>
    /// The paragraphs of the game's privacy agreement: the text file GameAgreement shipped under
    /// Resources, one paragraph a line; without it, the agreement's title alone.
    /// </summary>
    public static string[] GetAgreement()
    {
        TextAsset text = Resources.Load<TextAsset>("GameAgreement");
        if (text != null && !string.IsNullOrEmpty(text.text))
        {
            return text.text.Replace("\r", "").Split('\n');
        }
        return new string[] { StrDictionary.GetClientDictionaryString(2003235) };
    }

    // The row with this Id, else the one with this WorldId, else the first row.
    private static Tab_fwqlist FindServer(int nId)
    {
        List<Tab_fwqlist> lst = DataInstance<Tab_fwqlist>.Instance.ListData;
        for (int i = 0; i < lst.Count; i++)
        {
            if (lst[i].Id == nId) return lst[i];
        }
        for (int i = 0; i < lst.Count; i++)
        {
            if (lst[i].WorldId == nId) return lst[i];
        }
        return lst.Count > 0 ? lst[0] : null;
    }

    private void SelectServer(Tab_fwqlist vServer)
    {
        m_CurServer = vServer;
        if (vServer != null)
        {
            m_CurServerInfo.m_ServerList = vServer;
            m_CurServerInfo.ServerName = vServer.ServerName;
            m_CurServerInfo.ServerIP = vServer.Ip + ":" + vServer.Port;
        }
    }

    public void OpenServerList()
    {
        IsShowSvrLst = true;
        m_ServerListRoot.SetActive(true);
        NGUITools.HideChildren(m_ServerGrid, m_ItemRoot);
        List<Tab_fwqlist> lst = DataInstance<Tab_fwqlist>.Instance.ListData;
        for (int i = 0; i < lst.Count; i++)
        {
            GameObject item = NGUITools.GetChild(m_ServerGrid, m_ItemRoot, m_ServerItemPrefab);
            item.SetActive(true);
            item.name = lst[i].Id.ToString();
            SelectedServerInfo info = CheckAndAddComp<SelectedServerInfo>(item);
            info.m_ServerList = lst[i];
            info.IndexNumber = i;
            info.ServerName = lst[i].ServerName;
            info.ServerIP = lst[i].Ip + ":" + lst[i].Port;
            UIEventListener.Get(item).onClick = OnServerItemClick;
        }
        m_ServerGrid.Reposition();
    }

    public void CloseServerList()
    {
        IsShowSvrLst = false;
        m_ServerListRoot.SetActive(false);
    }

    private void OnServerItemClick(GameObject go)
    {
        int nId;
        if (int.TryParse(go.name, out nId))
        {
            SelectServer(DataInstance<Tab_fwqlist>.Instance.GetDataById(nId));
        }
        CloseServerList();
    }

    public void OnLoginBtnClick()
    {
        if (m_bLogining)
        {
            return;
        }
        string account = m_AccountInput.value == null ? string.Empty : m_AccountInput.value.Trim();
        if (string.IsNullOrEmpty(account))
        {
            MessageTipManager.ShowTips("请输入账号");
            return;
        }
        if (m_CurServer == null)
        {
            return;
        }
        PlayerPreferenceData.LastAccount = account;
        PlayerPreferenceData.LastServer = m_CurServer.Id;
        LoginData.AccountData accData = GameManager.gameManager.LoginInfo.AccData;
        accData.m_account = account;
        accData.m_accountName = account;
        accData.m_nServerId = m_CurServer.WorldId;
        accData.m_strServerName = m_CurServer.ServerName;

        m_bLogining = true;
        NetworkSystem.Instance.ConnectServer(m_CurServer.Ip, m_CurServer.Port);
        StartCoroutineManager.inst.StartCoroutine(WaitConnectAndLogin());
    }

    private IEnumerator WaitConnectAndLogin()
    {
        float fStart = Time.realtimeSinceStartup;
        while (!NetworkSystem.Instance.IsConnected && Time.realtimeSinceStartup - fStart < ConnectTimeOut)
        {
            yield return null;
        }
        if (!NetworkSystem.Instance.IsConnected)
        {
            m_bLogining = false;
            MessageTipManager.ShowTips("连接服务器失败，请检查网络后重试");
            yield break;
        }
        if (!NetworkSystem.Instance.IsSendLogin)
        {
            SendLogin();
        }
        m_bLogining = false;
    }

    // Msg_CS_Ask_Login from the account data, as the automatic login sends it.
    private static void SendLogin()
    {
        LoginData.AccountData accData = GameManager.gameManager.LoginInfo.AccData;
        NetworkSystem.Instance.IsSendLogin = true;
        ChanConnector.CustomizedEvent("LoginUI.Msg_CS_Ask_Login");
        Msg_CS_Ask_Login msg = new Msg_CS_Ask_Login();
        msg.strAccount = accData.m_account;
        msg.channelId = accData.m_nIdChannel;
        msg.strSign = accData.m_strSign;
        msg.sessionId = accData.m_strSession;
        msg.token = accData.m_strToken;
        msg.verifyUrl = accData.m_strVerifyUrl;
        msg.channelData = accData.m_strChannelData;
        msg.strGameId = accData.m_strGameId;
        msg.strGameKey = accData.m_strGameKey;
        msg.pf = accData.m_pf;
        msg.pfKey = accData.m_pfkey;
        msg.accessToken = accData.m_accessToken;
        msg.isYSDK = ChanConnector.IsYSDKChannel();
        msg.ysdkLoginType = accData.ysdkLoginType;
        msg.IMEI = SystemInfo.deviceUniqueIdentifier;
        msg.DeviceSN = GfxLogicBrige.Instance.DeviceSN;
        msg.IDFA = GfxLogicBrige.Instance.Idfa;
        msg.sdkUserId = ChanConnector.GetChannelId();
        msg.Umid = accData.m_strUmid;
        msg.strPlatform = "other";
        msg.deviceId = "5";
        msg.deviceName = "other device";
        msg.platformId = ChanConnector.GetPlatformEnName();
        msg.platformName = ChanConnector.GetPlatformCnName();
        msg.channelId2 = ChanConnector.GetChannelId();
        msg.channelName = ChanConnector.GetChannelName();
        msg.provinceId = "";
        msg.provinceName = "";
        msg.cityId = "";
        msg.cityName = "";
        msg.UnderAge = accData.m_nUnderAge;
        msg.OAID = accData.m_strOaid;
        msg.zxpi = accData.m_CpdPi;
        msg.ustp = accData.m_IsVisitor;
        NetworkSystem.Instance.SendMessage(msg);
    }
}
