/*
 * Shows a pop-up card for a guild group member who was clicked. The card is filled from the member
 * data sent with the click event, and it closes when the player clicks or touches anywhere outside
 * it. Awake caches the labels, sprites and buttons and subscribes SetUpdateInfo to the click
 * event, and OnDestroy removes that subscription. SetUpdateInfo fills the labels and picks which
 * action buttons to show: none for the local player, otherwise according to the viewer's guild
 * permissions. It then resizes the background to the number of visible buttons, so button
 * visibility must be settled before SetBGSize runs.
 */
using System;
using Games.GlobeDefine;
using Shark;
using UnityEngine;

public class GuildGroupMemTip : ComponentBase
{
    public UILabel m_PlayerLoginTime;
    public UILabel m_PlayerLevel;
    public UILabel m_PlayerNowState;
    public UISprite m_ProfessionIcon;
    public GameObject m_BGIcon;
    int n_PlayerLevel;
    /// <summary>
    /// Member shown last. The chat, add-friend and message handlers read its guid, name and other
    /// fields, so SetUpdateInfo must have run before any of them.
    /// </summary>
    SMDGuildMember mCurMemberData;
    string[] m_professionIcons = new string[4] {"Create-role_icon_occupation_10_on", "Create-role_icon_occupation_20_on",
        "Create-role_icon_occupation_30_on", "Create-role_icon_occupation_40_on"};

    public GameObject m_ChatBtn, m_AddFriendBtn, m_PowerBtn, m_Gird;
    public Transform m_GirdTr;

    public override void Awake()
    {
        m_BGIcon = transform.Find("BG").gameObject;
        m_ChatBtn = transform.Find("BG/Scroll View/Grid/ChatBtn").gameObject;
        m_AddFriendBtn = transform.Find("BG/Scroll View/Grid/AddBtn").gameObject;
        m_PowerBtn = transform.Find("BG/Scroll View/Grid/Power").gameObject;
        m_Gird = transform.Find("BG/Scroll View/Grid").gameObject;
        m_GirdTr = m_Gird.transform;

        // The labels and the profession sprite come from AttributeList slots by index, so the
        // prefab's slots 0 to 3 must hold these four widgets in this order.
        var attr = transform.GetComponent<AttributeList>();
        this.m_PlayerLoginTime = attr.m_lstGameObj[0].GetComponent<UILabel>();
        this.m_PlayerLevel = attr.m_lstGameObj[1].GetComponent<UILabel>();
        this.m_PlayerNowState = attr.m_lstGameObj[2].GetComponent<UILabel>();
        this.m_ProfessionIcon = attr.m_lstGameObj[3].GetComponent<UISprite>();

        // Registered here and removed in OnDestroy with the same method, so each click on a group
        // member item refills this card.
        CEventManager.Instance.RegisterEvent<Shark.SMDGuildMember>(EEventType.Event_OnClickGroupMemItem, SetUpdateInfo);
        this.CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void Update()
    {
        CheckToClose();
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<Shark.SMDGuildMember>(EEventType.Event_OnClickGroupMemItem, SetUpdateInfo);
    }
    void SetUpdateInfo(Shark.SMDGuildMember guildMemberdata)
    {
        mCurMemberData = guildMemberdata;
        // The sprite name comes from a chain of table lookups and is null when any lookup fails.
        this.m_ProfessionIcon.spriteName = this.GetHeadIconName(guildMemberdata.MenPai);
        this.m_PlayerLevel.text = guildMemberdata.CharLevel.ToString();
        // JoinTime is read as DateTime ticks and shown as a date only, so the label named for
        // login time shows the join date.
        DateTime mTime = new DateTime(guildMemberdata.JoinTime);
        this.m_PlayerLoginTime.text = mTime.ToString("yyyy-MM-dd");
        // Online members get a fixed dictionary text, while offline members get the date from
        // LastLoginTime, also read as ticks.
        if (guildMemberdata.IsOnline)
            m_PlayerNowState.text = StrDictionary.GetClientDictionaryString(1663092);
        else
        {
            DateTime mLogTime = new DateTime(guildMemberdata.LastLoginTime);
            m_PlayerNowState.text = mLogTime.ToString("yyyy-MM-dd");
        }

        // For the local player all three action buttons are hidden. For anyone else the buttons
        // follow the viewer's guild permissions and the member's position.
        if (guildMemberdata.CharGuid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
        {
            SetSelf(false);
        }
        else
        {
            SetPositionPower((int)guildMemberdata.GuildPosition);
        }
        // Runs last because it counts the buttons left active by the branch above.
        SetBGSize();
    }

    /// <summary>
    /// Sizes the outer background and its BG2 child to the number of active grid children. For
    /// example, two visible buttons give heights 167 and 160. With more than three active children
    /// the heights stay as they were.
    /// </summary>
    void SetBGSize()
    {
        int count = 0;
        for (int i = 0; i < m_GirdTr.childCount; i++)
        {
            if (m_GirdTr.GetChild(i).gameObject.activeSelf)
                count++;
        }
        switch (count)
        {
            case 0:
                m_BGIcon.transform.GetComponent<UISprite>().height = 86;
                m_BGIcon.transform.Find("BG2").gameObject.GetComponent<UISprite>().height = 79;
                break;
            case 1:
                m_BGIcon.transform.GetComponent<UISprite>().height = 127;
                m_BGIcon.transform.Find("BG2").gameObject.GetComponent<UISprite>().height = 120;
                break;
            case 2:
                m_BGIcon.transform.GetComponent<UISprite>().height = 167;
                m_BGIcon.transform.Find("BG2").gameObject.GetComponent<UISprite>().height = 160;
                break;
            case 3:
                m_BGIcon.transform.GetComponent<UISprite>().height = 207;
                m_BGIcon.transform.Find("BG2").gameObject.GetComponent<UISprite>().height = 197;
                break;
            default:
                break;
        }

    }

    /// <summary>
    /// Walks from the occupation id to the role base id to the model id to reach the head picture
    /// name. A missing row, or an id of -1 at either of the first two steps, returns null.
    /// </summary>
    private string GetHeadIconName(int m_MenPai)
    {
        Tab_OccupationBase mBase = DataInstance<Tab_OccupationBase>.Instance.GetDataById(m_MenPai);
        if (mBase != null && mBase.RoleBaseId != -1)
        {
            Shark.Tab_RoleBaseAttr mRBase = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(mBase.RoleBaseId);
            if (mRBase != null && mRBase.CharModelID != -1)
            {
                Tab_CharModel mMode = DataInstance<Tab_CharModel>.Instance.GetDataById(mRBase.CharModelID);
                return mMode.HeadPic;
            }
        }

        return null;
    }

    /// <summary>
    /// The flag is applied directly to the visibility of all three buttons.
    /// </summary>
    private void SetSelf(bool isSelf)
    {
        m_ChatBtn.gameObject.SetActive(isSelf);
        m_AddFriendBtn.gameObject.SetActive(isSelf);
        m_PowerBtn.gameObject.SetActive(isSelf);
    }

    /// <summary>
    /// Chat and add-friend are always shown for other members. The power button is then set by two
    /// permission checks in turn. Build or promote permission shows it as remove or appoint when
    /// ClickedGroupId is above 0, and hides it otherwise. Transfer permission, if held, then
    /// overrides that. With neither permission, the power button keeps whatever state it had
    /// before.
    /// </summary>
    private void SetPositionPower(int mMemberPosition)
    {
        m_ChatBtn.gameObject.SetActive(true);
        m_AddFriendBtn.gameObject.SetActive(true);

        long guid = Singleton<ObjManager>.Instance.MainPlayer.GUID;
        var mCurID = GameManager.gameManager.GuildManager.GetPositionInGuild(guid);
        var guildPermissions = DataInstance<Tab_GuildPermission>.Instance.GetDataById(mCurID);

        // When ClickedGroupId is below -1 the method stops here, which leaves the power button as
        // it was.
        if (GuildTeamPanel.ClickedGroupId < -1)
            return;

        if (guildPermissions.PermissionList[(int)Shark.Tab_GuildPermission.Permission.BuildAlius] ||
            guildPermissions.PermissionList[(int)Shark.Tab_GuildPermission.Permission.Promote])
        {
            if (GuildTeamPanel.ClickedGroupId > 0)
            {
                m_PowerBtn.gameObject.SetActive(true);
                // Members already in the alius position get the remove handler, and all others get
                // the appoint handler. Assigning onClick replaces the previous handler instead of
                // adding another one.
                if (mMemberPosition == (int)EPosition.EP_Alius)
                {
                    m_PowerBtn.transform.Find("Label").GetComponent<UILabel>().text =
                        StrDictionary.GetClientDictionaryString(1663093);
                    UIEventListener.Get(m_PowerBtn.gameObject).onClick = OnClickDeleteZuzhangBtn;
                }
                else
                {
                    m_PowerBtn.transform.Find("Label").GetComponent<UILabel>().text =
                        StrDictionary.GetClientDictionaryString(1663094);
                    UIEventListener.Get(m_PowerBtn.gameObject).onClick = OnClickAppointZuzhangBtn;
                }
            }
            else
            {
                m_PowerBtn.gameObject.SetActive(false);
            }
        }

        // Checked after the block above, so for a viewer who holds both kinds of permission this
        // block decides the final power button state. It shows invite for normal members and hides
        // the button for everyone else.
        if (guildPermissions.PermissionList[(int)Shark.Tab_GuildPermission.Permission.Transfer])
        {
            if (mMemberPosition == (int)(EPosition.EP_Normal))
            {
                m_PowerBtn.gameObject.SetActive(true);
                m_PowerBtn.transform.Find("Label").GetComponent<UILabel>().text =
                    StrDictionary.GetClientDictionaryString(1663095);
                UIEventListener.Get(m_PowerBtn.gameObject).onClick = OnClickInviteBtn;
            }
            else
            {
                m_PowerBtn.gameObject.SetActive(false);
            }
        }
    }

    #region Close
    /// <summary>
    /// Called every frame from Update. In the editor and in standalone builds only a left mouse
    /// press is checked, and elsewhere every current touch is checked. The card stays open if any
    /// ray hit lands on this object's first child or on a direct child of the button grid;
    /// otherwise it closes.
    /// </summary>
    public void CheckToClose()
    {
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (UnityEngine.Input.GetMouseButtonDown(0))
            {
                bool bClose = true;

                Vector3 clickPos = UnityEngine.Input.mousePosition;

                Ray mRay = UICamera.mainCamera.ScreenPointToRay(clickPos);

                RaycastHit[] mHitArr;


                // RaycastAll returns every collider along the ray, so a click on a button that
                // sits behind other colliders still counts as inside.
                mHitArr = Physics.RaycastAll(mRay);
                for (int i = 0; i < mHitArr.Length; ++i)
                {
                    var hit = mHitArr[i];
                    if ((hit.collider.gameObject == transform.GetChild(0).gameObject) ||
                                                 (hit.collider.transform.parent == m_GirdTr))
                    {
                        bClose = false;
                        break;
                    }
                }

                if (bClose)
                {
                    CloseGuildTeamMemberPopUI();
                }
            }
        }
        else
        {
            if (UnityEngine.Input.touchCount > 0)
            {
                bool bClose = true;

                // One touch that hits the card is enough to keep it open, and the outer loop stops
                // as soon as bClose becomes false.
                for (int i = 0; i < UnityEngine.Input.touchCount; ++i)
                {
                    var touch = UnityEngine.Input.GetTouch(i);
                    Ray mRay = UICamera.mainCamera.ScreenPointToRay((Vector3)touch.position);
                    RaycastHit[] mHitArr;
                    mHitArr = Physics.RaycastAll(mRay);
                    for (int j = 0; j < mHitArr.Length; ++j)
                    {
                        var hit = mHitArr[j];
                        if ((hit.collider.gameObject == transform.GetChild(0).gameObject) ||
                                (hit.collider.transform.parent == m_GirdTr))
                        {
                            bClose = false;
                            break;
                        }
                    }

                    if (bClose == false)
                        break;
                }

                if (bClose)
                {
                    CloseGuildTeamMemberPopUI();
                }
            }
        }
    }

    void CloseGuildTeamMemberPopUI()
    {
        // Shared by both input branches of CheckToClose. The event carries a null GameObject
        // instead of a clicked item.
        CEventManager.Instance.FireEvent(EEventType.Event_GuildMemberItemClickedGameobject, (GameObject)null);
        UIManager.CloseUI((int)EUIINDEX.SGuildMemberTip);
    }

    #endregion

    /// <summary>
    /// Moves the card half its background width right or left, then raises it if its bottom would
    /// fall below the root's lower edge. With manualHeight 720 (half is 360), height 207 and y
    /// -200, -200 + 360 = 160 is less than 207, so y becomes 207 - 360 = -153.
    /// </summary>
    public void UpdatePosition(bool nIsRight)
    {
        Vector3 vec = transform.localPosition;

        float nWidth = transform.GetChild(0).GetComponent<UISprite>().width;
        float nHeight = transform.GetChild(0).GetComponent<UISprite>().height;

        if (nIsRight)
        {
            vec.x += nWidth / 2;
        }
        else
        {
            vec.x -= nWidth / 2;
        }

        UIRoot uiRoot = UIRoot.list[0];
        if (uiRoot == null)
        {
            LogModule.ErrorLog("UIRoot is null !");
        }
        // Halved in integer arithmetic, so an odd manualHeight loses the half unit.
        float nuiRootHeight = uiRoot.manualHeight / 2;

        if (vec.y + nuiRootHeight < nHeight)
        {
            vec.y = nHeight - nuiRootHeight;
        }

        transform.localPosition = vec;
    }

    public void OnClickChatBtn(GameObject go)
    {
        // Opens a chat with the stored member and closes this card.
        GameManager.gameManager.FriendManager.SendMessage(mCurMemberData.CharGuid);
        UIManager.CloseUI((int)EUIINDEX.SGuildMemberTip);
    }

    /// <summary>
    /// Fires the trouble-operation event with the stored member's guid. Neither parameter is read.
    /// </summary>
    public void OpenFriendUI_DoSendMessageTroubleOperation(bool bSync, object[] vParam)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_DoSendMessageTroubleOperation, mCurMemberData.CharGuid);
    }

    /// <summary>
    /// A blacklisted player gets tip 2720 and the card stays open. Otherwise the friend request is
    /// prepared from the stored member's name, profession, level, guid and sex with the add flag
    /// set to true, and the card closes.
    /// </summary>
    public void OnClickAddFriendBtn(GameObject go)
    {
        long nGUID = mCurMemberData.CharGuid;
        if (GameManager.gameManager.FriendManager.IsBlackList(nGUID))
        {
            MessageTipManager.ShowTips(2720);
            return;
        }

        GameManager.gameManager.FriendManager.PreAddOrDelFriend(mCurMemberData.CharName, mCurMemberData.MenPai, mCurMemberData.CharLevel, mCurMemberData.CharGuid, true, mCurMemberData.Sex);
        UIManager.CloseUI((int)EUIINDEX.SGuildMemberTip);
    }

    // 任命组长
    public void OnClickAppointZuzhangBtn(GameObject go)
    {
    }

    // 删除组长
    public void OnClickDeleteZuzhangBtn(GameObject go)
    {
    }

    // 邀请为帮主
    public void OnClickInviteBtn(GameObject go)
    {
    }
}
