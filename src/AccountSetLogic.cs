/*
 * Drives the account settings panel. It binds prefab children and buttons by fixed index from the
 * attribute list and fills in the player's head icon, level, name and server. Its button handlers
 * cover notices, the user centre, support messages, copying player info, the privacy policy and
 * logging out. Awake runs setup once and then calls OnEnable itself, so the account-switch success
 * event is registered from the start. OnDisable unregisters that event and hides and drops any
 * loaded policy panel. Logging out on iOS or other platforms, and a successful account switch,
 * clear cached UI and return to login after a short coroutine delay.
 */
using Shark;
using System.Text;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;

public class AccountSetLogic : ComponentBase
{
    private UISprite m_HeadIcon; //头像
    private UILabel m_LevelLabel; //等级
    private UILabel m_NameLabel; //角色名字
    private UILabel m_ServerName; //服务器名字

    private UILabel m_UserCenterPromptLbl; // 账号中心标题

    private GameObject m_SharePanel; //分享栏

    private GameObject m_SelectAccountBtn; //切换账号

    private UILabel m_SuggestionLabel; //客服label
    private UIInput m_SuggestionInput;//客服输入label

    private UIButton m_UserCenterBtn;//账号中心按钮

    private UIButton m_SwitchAndBindBtn; //切换绑定

    /// <summary>
    /// Widgets are bound by position, so the order of m_lstGameObj and m_lstUIButton in the prefab
    /// must match these indices exactly. A shorter list throws on access. The one exception is the
    /// button at index 15, which is checked for below.
    /// </summary>
    private void InitInspector()
    {
        AttributeList uiAttr = GetAttrList();
        List<GameObject> uiChilds = uiAttr.m_lstGameObj;
        m_HeadIcon = uiChilds[0].GetComponent<UISprite>();
        m_LevelLabel = uiChilds[1].GetComponent<UILabel>();
        m_NameLabel = uiChilds[2].GetComponent<UILabel>();
        m_ServerName = uiChilds[3].GetComponent<UILabel>();
        m_SharePanel = uiChilds[4];
        m_SelectAccountBtn = uiChilds[5];
        m_SuggestionLabel = uiChilds[6].GetComponent<UILabel>();
        m_SuggestionInput = uiChilds[7].GetComponent<UIInput>();
        m_UserCenterPromptLbl = uiChilds[8].GetComponent<UILabel>();
        uiAttr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickSendBtn));
        uiAttr.m_lstUIButton[1].onClick.Add(new EventDelegate(CloseSharePanel));
        uiAttr.m_lstUIButton[2].onClick.Add(new EventDelegate(ShareFriendBtnOnClick));
        uiAttr.m_lstUIButton[3].onClick.Add(new EventDelegate(ShareQuanBtnOnClick));
        m_UserCenterBtn = uiAttr.m_lstUIButton[4];
        m_UserCenterBtn.onClick.Add(new EventDelegate(ShowSharePanel));
        uiAttr.m_lstUIButton[5].onClick.Add(new EventDelegate(NoticeBtnOnClick));
        // Buttons 6 and 7 share the same handler.
        uiAttr.m_lstUIButton[6].onClick.Add(new EventDelegate(SelectServerBtnOnClick));
        uiAttr.m_lstUIButton[7].onClick.Add(new EventDelegate(SelectServerBtnOnClick));
        uiAttr.m_lstUIButton[8].onClick.Add(new EventDelegate(SelectAccountBtnOnClick));
        uiAttr.m_lstUIButton[9].onClick.Add(new EventDelegate(CopyPlayerInfoBtnOnClick));
        m_SwitchAndBindBtn = uiAttr.m_lstUIButton[10];
        m_SwitchAndBindBtn.onClick.Add(new EventDelegate(SwitchAndBindBtnOnClick));

        uiAttr.m_lstUIButton[11].onClick.Add(new EventDelegate(FansBtnOnClick));
        uiAttr.m_lstUIButton[12].onClick.Add(new EventDelegate(LineBtnOnClick));
        uiAttr.m_lstUIButton[13].onClick.Add(new EventDelegate(QuestionBtnOnClick));
        uiAttr.m_lstUIButton[14].onClick.Add(new EventDelegate(TransferBtnOnClick));

        // The privacy button at index 15 is bound only when the prefab has at least 16 buttons, so
        // layouts without it still load.
        if (uiAttr.m_lstUIButton.Count >= 16)
        {
            uiAttr.m_lstUIButton[15].onClick.Add(new EventDelegate(OnPrivacyBtnClick));
        }

        if (GfxLogicBrige.Instance.IsTiShenFu() && EnvUtils.IsUNITY_IOS())
        {
            uiAttr.m_lstUIButton[14].gameObject.SetActive(false);
        }
        else
        {
            uiAttr.m_lstUIButton[14].gameObject.SetActive(true);
        }


        // The flag is a constant false, so buttons 11 to 13 are hidden even though their click
        // handlers are bound above.
        bool tencentShow = false;
        UIChecker.SetActive(uiAttr.m_lstUIButton[11].gameObject, tencentShow);
        UIChecker.SetActive(uiAttr.m_lstUIButton[12].gameObject, tencentShow);
        UIChecker.SetActive(uiAttr.m_lstUIButton[13].gameObject, tencentShow);
        uiAttr.m_lstUIButton[14].gameObject.SetActive(false);

        // The user centre button is shown only for the English and IxviVex channel groups. The
        // prompt text switches between two dictionary entries to match.
        string channelId = ChanConnector.GetChannelId();
        if (ChanConnector.IsEnglishAnyChannel() || ChanConnector.IsIxviVexAnyChannel())
        {
            this.m_UserCenterBtn.gameObject.SetActive(true);
            this.m_UserCenterPromptLbl.text = StrDictionary.GetClientDictionaryString(2002118);
        }
        else
        {
            this.m_UserCenterBtn.gameObject.SetActive(false);
            this.m_UserCenterPromptLbl.text = StrDictionary.GetClientDictionaryString(2002094);
        }

    }
    /// <summary>
    /// Cached policy panel, created on first use by ShowAgreement and reused afterwards. OnDisable
    /// hides it and clears this reference, so the next request loads a new one.
    /// </summary>
    private UserProlicyUI mUserProlicyUI = null;

    /// <summary>
    /// InitInspector must run before InitPlayerInfo, which writes into the widgets bound there.
    /// OnEnable is called directly so the account-switch listener is registered during setup.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        InitPlayerInfo();

        OnEnable();
    }
    public override void OnEnable()
    {
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_OnSwitchAccountSuccess, SwitchAccountSuccess);
    }
    /// <summary>
    /// Removes the same handler that OnEnable adds, keeping registration balanced across enable and
    /// disable.
    /// </summary>
    public override void OnDisable()
    {
        GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_OnSwitchAccountSuccess, SwitchAccountSuccess);
        if (mUserProlicyUI != null)
        {
            mUserProlicyUI.Show(false);
            mUserProlicyUI = null;
        }
    }
    /// <summary>
    /// Reads the attribute data, the main player and the login account data. MainPlayer must be
    /// non-null here, unlike in CopyPlayerInfoBtnOnClick, which checks for it.
    /// </summary>
    private void InitPlayerInfo()
    {
        RoleAttrData vData = GameManager.gameManager.PlayerDataPool.AttrData;
        GameManager.Instance.SetHeadIcon(m_HeadIcon, vData.MenPai, vData.Sex);
        m_LevelLabel.text = vData.Level + "";
        m_NameLabel.text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
        m_ServerName.text = GameManager.gameManager.LoginInfo.AccData.m_strServerName;
        SetSwitchAndBindBtn();
    }

    public void NoticeBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // OnShowPlacardUIOver has an empty body, so nothing runs after the placard opens.
        UIManager.ShowUI(UIInfo.PlacardUI, OnShowPlacardUIOver);
    }

    private void OnPrivacyBtnClick()
    {
        // Passes content type 2 and the login screen's agreement strings, which ShowAgreement
        // hands straight to UserProlicyUI.Init.
        ShowAgreement(2, LoginUI.GetAgreement());
    }
    /// <summary>
    /// If the panel is already cached, it is reinitialised and shown at once. Otherwise the prefab
    /// path is built from the UI directory plus the prefab name, and a load task is queued with the
    /// asset bundle manager.
    /// </summary>
    private void ShowAgreement(int contentType, string[] agreement)
    {
        if (mUserProlicyUI != null)
        {
            mUserProlicyUI.Init(contentType, agreement);
            mUserProlicyUI.Show(true);
        }
        else
        {
            // The builder comes from a pool and is recycled right after ToString, so it must not
            // be touched after Recycle.
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(UIManager.GetUIDir("Login/gameAgreementUI"));
            sb.Append("Login/gameAgreementUI");
            string mPath = sb.ToString();
            MyStrBuilder.Recycle(sb);

            PrefabLoadTask vTask = new PrefabLoadTask(mPath, delegate (GameObject curItem, object param1, object param2, object param3)
            {
                // A second click before the first load completes queues another task. Any load
                // that finishes after the panel already exists destroys its copy, so only one
                // instance is kept.
                if (mUserProlicyUI != null)
                {
                    Destroy(curItem);
                }
                else
                {
                    // The loaded object is parented under this panel, initialised with the
                    // captured contentType and agreement, shown, and then placed at local position
                    // (0, 80, 0).
                    mUserProlicyUI = CheckAndAddComp<UserProlicyUI>(curItem);
                    UIChecker.SetParent(mUserProlicyUI.gameObject, gameObject);
                    mUserProlicyUI.Init(contentType, agreement);
                    mUserProlicyUI.Show(true);

                    mUserProlicyUI.transform.localPosition = new Vector3(0, 80, 0);
                }
            }, gameObject);
            GameManager.gameManager.ABManager.AddLoadTask(vTask);
        }
    }

    private void OnShowPlacardUIOver(bool bSucc, object[] param)
    {
    }

    public void ShowSharePanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The user centre opens through a coroutine that waits 0.5 seconds, rather than directly
        // inside the click.
        AddAndProcessCoroutine(ShowUserCenter());
    }

    IEnumerator ShowUserCenter()
    {
        yield return new WaitForSeconds(0.5f);
        ChanConnector.ShowUserCenter();
    }

    /// <summary>
    /// 关闭分享面板
    /// </summary>
    public void CloseSharePanel()
    {
        // Acts only while the panel is visible, so repeated clicks neither toggle it nor replay
        // the sound.
        if (m_SharePanel.activeSelf)
        {
            m_SharePanel.SetActive(false);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
    }

    /// <summary>
    /// 分享到好友
    /// </summary>
    public void ShareFriendBtnOnClick()
    {
        string name = DataInstance<Tab_ClientConfig>.Instance.GetDataById(17).StringParam;
        string content = DataInstance<Tab_ClientConfig>.Instance.GetDataById(15).StringParam;
        string link = DataInstance<Tab_ClientConfig>.Instance.GetDataById(16).StringParam;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }

    /// <summary>
    /// 分享到朋友圈
    /// </summary>
    public void ShareQuanBtnOnClick()
    {
        string name = DataInstance<Tab_ClientConfig>.Instance.GetDataById(17).StringParam;
        string content = DataInstance<Tab_ClientConfig>.Instance.GetDataById(15).StringParam;
        string link = DataInstance<Tab_ClientConfig>.Instance.GetDataById(16).StringParam;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }

    /// <summary>
    /// 点击进入选择角色界面
    /// </summary>
    public void SelectRoleBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }

    /// <summary>
    /// 点击进入选择服务器界面
    /// </summary>
    public void SelectServerBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }

    /// <summary>
    /// 点击进入选择账号
    /// </summary>
    public void SelectAccountBtnOnClick()
    {
        // The iOS and fallback branches are identical. The Android branch differs only in not
        // starting the delayed BackToLogin.
        if (EnvUtils.IsUNITY_IOS())
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            UIManager.ClearAllCacheUI();
            SdkEvent.Dot("EVENT_LOGOUT");
            JsonData joData = new JsonData();
            // Online time is server time minus login time, divided by 1000 and truncated by the
            // int cast. For example, 3,725,400 − 125,400 = 3,600,000, which gives 3600.
            joData["online_time"] = (int)((ServerTimeHelper.CurServerTime - GameManager.gameManager.PlayerDataPool.LoginTime) / 1000);
            SdkEvent.DotShuShuTrack("logout", joData.ToJson());
            ChanConnector.StartLogout();
            StartCoroutineManager.inst.StartCoroutine(BackToLogin());
        }
        else if (EnvUtils.IsUNITY_ANDROID())
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            UIManager.ClearAllCacheUI();
            SdkEvent.Dot("EVENT_LOGOUT");
            JsonData joData = new JsonData();
            joData["online_time"] = (int)((ServerTimeHelper.CurServerTime - GameManager.gameManager.PlayerDataPool.LoginTime) / 1000);
            SdkEvent.DotShuShuTrack("logout", joData.ToJson());
            ChanConnector.StartLogout();
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            UIManager.ClearAllCacheUI();
            SdkEvent.Dot("EVENT_LOGOUT");
            JsonData joData = new JsonData();
            joData["online_time"] = (int)((ServerTimeHelper.CurServerTime - GameManager.gameManager.PlayerDataPool.LoginTime) / 1000);
            SdkEvent.DotShuShuTrack("logout", joData.ToJson());
            ChanConnector.StartLogout();
            StartCoroutineManager.inst.StartCoroutine(BackToLogin());
        }


    }

    /// <summary>
    /// Waits 0.3 seconds, then asks GameManager to return to the login flow. It is started through
    /// StartCoroutineManager rather than on this component.
    /// </summary>
    IEnumerator BackToLogin()
    {
        yield return new WaitForSeconds(0.3f);
        GameManager.Instance.BackToLogin();
    }

    private void SwitchAndBindBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        ChanConnector.ShowSwitchAndBindDialog();
    }

    /// <summary>
    /// Handles Gfx_OnSwitchAccountSuccess with the same steps as the iOS logout path: clear cached
    /// UI, then return to login after the 0.3 second delay.
    /// </summary>
    private void SwitchAccountSuccess()
    {
        UIManager.ClearAllCacheUI();
        StartCoroutineManager.inst.StartCoroutine(BackToLogin());
    }

    /// <summary>
    /// 设置账号切换绑定按钮的显示状态
    /// </summary>
    private void SetSwitchAndBindBtn()
    {
        bool isIos = EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_IOS() || EnvUtils.IsUNITY_IPHONE();
        bool isAndroid = !EnvUtils.IsUNITY_IOS() && !EnvUtils.IsUnity_Editor();
        // The select-account button is shown unless EnvUtils.Is360 returns true. The
        // switch-and-bind button ends up hidden in both branches.
        if (EnvUtils.Is360())       //360平台下
        {
            UIChecker.SetActive(m_SelectAccountBtn, false);
            UIChecker.SetActive(m_SwitchAndBindBtn.gameObject, false);
        }
        else
        {
            UIChecker.SetActive(m_SelectAccountBtn, true);
            UIChecker.SetActive(m_SwitchAndBindBtn.gameObject, false);
        }
    }

    /// <summary>
    /// 点击发送按钮
    /// </summary>
    public void OnClickSendBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Empty input and input longer than 50 characters each show their own tip and send
        // nothing. Only input of 1 to 50 characters reaches the network message.
        if (string.IsNullOrEmpty(m_SuggestionInput.value))
        {
            MessageTipManager.ShowTips(2002075);
        }
        else if (m_SuggestionInput.value.Length > 50)
        {
            MessageTipManager.ShowTips(2002078);//帐号问题描述输入内容超过最大限制
        }
        else
        {
            CG_Suggest vNetData = new CG_Suggest();
            vNetData.PlatformId = ChanConnector.GetPlatformEnName();
            vNetData.PlatformName = ChanConnector.GetPlatformCnName();
            vNetData.ChannelId = ChanConnector.GetChannelId();
            vNetData.ChannelName = ChanConnector.GetChannelName();
            vNetData.DeviceId = SystemInfo.deviceUniqueIdentifier;
            vNetData.DeviceName = SystemInfo.deviceModel;
            // The device id and name read from SystemInfo are overwritten in every branch, so the
            // message carries only a fixed platform code and a generic device name.
            if (Application.platform == RuntimePlatform.Android)
            {
                vNetData.DeviceId = "3";
                vNetData.DeviceName = "android device";
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                vNetData.DeviceId = "4";
                vNetData.DeviceName = "iOS device";
            }
            else
            {
                vNetData.DeviceId = "5";
                vNetData.DeviceName = "other device";
            }
            vNetData.Suggestion = m_SuggestionInput.value;
            NetworkSystem.Instance.SendMessage(vNetData);

            // After sending, the label is reset, the input is cleared and a confirmation tip is
            // shown, without waiting for any server reply.
            m_SuggestionLabel.text = StrDictionary.GetClientDictionaryString(2002087);//客服建议
            m_SuggestionInput.value = null;
            MessageTipManager.ShowTips(2002080);
        }
    }

    /// <summary>
    /// 点击复制玩家信息
    /// </summary>
    public void CopyPlayerInfoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        //客户端通知SDK接口
        if (Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            // When there is no main player, the copy and the tip are both skipped. Dictionary
            // entry 2002043 is formatted with the role name, GUID and server name.
            string info = StrDictionary.GetClientDictionaryString(2002043, Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName, Singleton<ObjManager>.Instance.MainPlayer.GUID, GameManager.gameManager.LoginInfo.AccData.m_strServerName);
            PushNotificationConnector.CopyTextToClipboard(info);
            string vPrompStr = StrDictionary.GetClientDictionaryString(60015);
            MessageTipManager.ShowTips(vPrompStr);
        }

    }

    /// <summary>
    /// 点击关注粉丝群
    /// </summary>
    private void FansBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        ChanConnector.OpenFBFanGroup();
    }

    /// <summary>
    /// 点击关注line群组
    /// </summary>
    private void LineBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        ChanConnector.OpenLineComunity();
    }

    private void QuestionBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        ChanConnector.ShowQuestion();
    }



    private void TransferBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        // Requires MainPlayer to be set. The GUID and the base-attribute level are passed as
        // strings.
        string guID = Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString();
        string level = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level.ToString();
        ChanConnector.ShowTransferCustomDialog(guID, level);
    }
}
