/*
 * Shows a pop-up of actions for one guild member and carries them out. The member arrives through
 * the Event_OnClickGuildMemItem event, which SetUpdateInfo stores in mCurMemberData and renders.
 * The action handlers then read that stored member, so they rely on the event having fired first.
 * Which buttons appear, and the background height, depend on whether the member is the local
 * player and on the local player's guild permission flags. Appointment goes through a toggled list
 * of position buttons, then confirmation boxes or a four-slot replacement picker, and ends in a
 * position-change network message; each frame, a press outside the pop-up closes it.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using Shark;
//打开工会成员列表界面逻辑

public class GuildMemberPopTip : ComponentBase
{
    public UILabel m_PlayerLoginTime;
    public UILabel m_PlayerLevel;
    public UILabel m_PlayerNowState;
    public UISprite m_ProfessionIcon;
    public UISprite m_BGIcon;
    public UISprite m_AppointBG;
    private int n_PlayerLevel;
    private SMDGuildMember mCurMemberData;

    /// <summary>
    /// Position number of the last appointment button pressed, parsed from that button's name. It
    /// stays -1 until one is pressed and is sent as the target position by both SendChangePosition
    /// overloads.
    /// </summary>
    private int mClickedAppointBtnNum = -1;
    /// <summary>
    /// Guid sent as the displaced member by SendChangePosition(). It is the local player's guid for
    /// position 1, and 0 for positions 2, 3 and 6 when no specific member is chosen.
    /// </summary>
    private long mDownplayerGuid = 0;

    /// <summary>
    /// Sprite names for the level badge: the first is used when the level is above 350, the second
    /// otherwise.
    /// </summary>
    private string DianFengLvl = "DianFengLvl_00";
    private string NormalLvl = "DianFengLvl_01";

    public GameObject m_ChatBtn;
    public GameObject m_AddFriendBtn;
    public GameObject m_AppointBtn;
    public GameObject m_DeleteBtn;
    public GameObject m_CheckBtn;

    public GameObject _PopParentGrid;
    public UISprite m_HeadPeiShi;
    GameObject itemRoot01;  //为按钮加个中间节点，解决预约btn遮盖问题
    // 任命
    public GameObject m_AppointScrollView;
    public GameObject m_AppointUnit;//滚动列表的按钮

    public GameObject mGongfeng;
    public UILabel mContent;
    public GameObject mGongfengClose;
    public GameObject mGongfengClose2;
    public GameObject m_SplitLine;

    /// <summary>
    /// Looks up buttons and panels by fixed child paths and reads labels and sprites from
    /// AttributeList slots 0 to 10. The prefab's slot order must match these indices, and a missing
    /// path or slot throws here.
    /// </summary>
    public override void Awake()
    {
        m_ChatBtn = transform.Find("BG/Scroll View/Grid/ChatBtn").gameObject;                                               //聊天
        m_AddFriendBtn = transform.Find("BG/Scroll View/Grid/AddFriendBtn").gameObject;                                     //加好友
        m_AppointBtn = transform.Find("BG/Scroll View/Grid/AppointBtn").gameObject;                                         //任命
        m_DeleteBtn = transform.Find("BG/Scroll View/Grid/DeleteMemBtn").gameObject;                                        //逐出
        m_CheckBtn = transform.Find("BG/Scroll View/Grid/CheckBtn").gameObject;                                             //检查
        _PopParentGrid = transform.Find("BG/Scroll View/Grid").gameObject;                                                  //四个按钮的父节点，用于检查点击范围

        m_AppointScrollView = transform.Find("BG/AppointScrollView/Grid").gameObject;
        m_AppointUnit = transform.Find("BG/AppointUnit").gameObject;

        mGongfeng = transform.Find("GongFeng").gameObject;

        AttributeList attrList = transform.GetComponent<AttributeList>();
        m_PlayerLoginTime = attrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_PlayerLevel = attrList.m_lstGameObj[1].GetComponent<UILabel>();
        m_PlayerNowState = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_ProfessionIcon = attrList.m_lstGameObj[3].GetComponent<UISprite>();
        m_BGIcon = attrList.m_lstGameObj[4].GetComponent<UISprite>();
        m_AppointBG = attrList.m_lstGameObj[5].GetComponent<UISprite>();
        m_HeadPeiShi = attrList.m_lstGameObj[6].GetComponent<UISprite>();
        mContent = attrList.m_lstGameObj[7].GetComponent<UILabel>();
        mGongfengClose = attrList.m_lstGameObj[8];
        mGongfengClose2 = attrList.m_lstGameObj[9];
        m_SplitLine = attrList.m_lstGameObj[10];

        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);    //为按钮加中间节点,解决预约按钮遮盖问题

        // Both close objects of the replacement panel share one handler, which only hides that
        // panel.
        UIEventListener.Get(m_ChatBtn).onClick = OnClickChatBtn;
        UIEventListener.Get(m_AddFriendBtn).onClick = OnClickAddFriendBtn;
        UIEventListener.Get(m_AppointBtn).onClick = OnClickAppointBtn;
        UIEventListener.Get(m_DeleteBtn).onClick = OnClickDeleteBtn;
        UIEventListener.Get(m_CheckBtn).onClick = OnClickCheckBtn;
        UIEventListener.Get(mGongfengClose).onClick = OnClickCloseGongFeng;
        UIEventListener.Get(mGongfengClose2).onClick = OnClickCloseGongFeng;

        // Registers for the member-click event here, so an event fired right after creation is
        // handled.
        OnEnable();

        CreateUpdateTimer(UpdateTimerType.FRAME);
    }
    string[] m_professionIcons = new string[4] { "Create-role_icon_occupation_10_on", "Create-role_icon_occupation_20_on","Create-role_icon_occupation_30_on", "Create-role_icon_occupation_40_on" };

    public override void Update()
    {
        // Runs the outside-press check on every frame while the pop-up exists.
        CheckToClose();
    }

	public override void OnEnable()
	{
        // Paired with the unregister in OnDisable, which OnDestroy also calls.
        CEventManager.Instance.RegisterEvent<SMDGuildMember>(EEventType.Event_OnClickGuildMemItem, SetUpdateInfo);
	}

	public override void OnDisable()
	{
	    CEventManager.Instance.UnRegisterEvent<SMDGuildMember>(EEventType.Event_OnClickGuildMemItem, SetUpdateInfo);
	}

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Stores the clicked member and fills the pop-up. Levels above 350 are shown minus 350 with
    /// the first badge sprite: CharLevel 360 shows "10", while 350 shows "350" with the normal
    /// sprite.
    /// </summary>
    void SetUpdateInfo(SMDGuildMember _guildMemberdata)
    {
        mCurMemberData = _guildMemberdata;
        GameManager.Instance.SetHeadIcon(m_ProfessionIcon, _guildMemberdata.MenPai, _guildMemberdata.Sex);

        bool isHumanDF = _guildMemberdata.CharLevel > 350;
        UIManager.SetLabel(m_PlayerLevel, isHumanDF ? (_guildMemberdata.CharLevel - 350).ToString() : _guildMemberdata.CharLevel.ToString());

        Transform Sprite = m_PlayerLevel.transform.Find("Sprite");
        if (Sprite != null)
        {
            UIManager.SetSprite(Sprite.GetComponent<UISprite>(), isHumanDF ? DianFengLvl : NormalLvl);
        }
        //转换时间  
        DateTime dt = new DateTime(_guildMemberdata.JoinTime);
        // JoinTime is taken as DateTime ticks, and only the date part is shown, in yyyy-MM-dd
        // form.
        m_PlayerLoginTime.text = dt.ToString("yyyy-MM-dd");

        if (_guildMemberdata.IsOnline)
        {
            m_PlayerNowState.text = StrDictionary.GetClientDictionaryString(1663139);//在线
        }
        else
        {
            m_PlayerNowState.text = StrDictionary.GetClientDictionaryString(1663140);//离线
        }

        // Comparing the member's guid with the local player's lets the pop-up hide actions aimed
        // at oneself.
        SetSelf(_guildMemberdata.CharGuid == Singleton<ObjManager>.Instance.MainPlayer.GUID);
        PeiShiDatacs.SetPeiShi_Head(m_HeadPeiShi, _guildMemberdata.HeadPeiShiId); //头衔
    }

    /// <summary>
    /// Shows or hides the action buttons and sizes the background. The appoint button and the
    /// larger height depend on permission flag 6 of the local player's guild position, and delete
    /// depends on flag 18. For the local player every action is hidden and the height is 130; for
    /// others it is 456 with flag 6, else 330.
    /// </summary>
    void SetSelf(bool isSelf)
    {
        long playerGuid = Singleton<ObjManager>.Instance.MainPlayer.GUID;
        int pid = GameManager.gameManager.GuildManager.GetPositionInGuild(playerGuid);
        Tab_GuildPermission gp = DataInstance<Tab_GuildPermission>.Instance.GetDataById(pid);
      
        m_SplitLine.gameObject.SetActive(!isSelf);
        m_ChatBtn.gameObject.SetActive(!isSelf);
        m_AddFriendBtn.gameObject.SetActive(!isSelf);
        m_CheckBtn.gameObject.SetActive(!isSelf);
        m_AppointBtn.gameObject.SetActive(!isSelf && gp.PermissionList[6]);
        m_DeleteBtn.gameObject.SetActive(!isSelf && gp.PermissionList[18]);
        if (isSelf)
        {
            //弹出框背景长度
            m_BGIcon.height = 130;
        }
        else
        {
            if (gp.PermissionList[6])
            {
                m_BGIcon.height = 456;
            }
            else
            {
                m_BGIcon.height = 330;
            }
        }
       
    }

    void SetPositionPower()
    {

    }
    /// <summary>
    /// Closes the pop-up when a press lands outside it. A press counts as inside if any raycast hit
    /// is child 0 of this object, or a direct child of the action grid, the appointment grid or the
    /// replacement panel; deeper descendants do not count.
    /// </summary>
    public void CheckToClose()
    {
        // Editor and standalone builds test the left button only on the frame it goes down, and
        // other builds test touches.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool isClickedInvalidSpace = true;
                Vector3 clickPosition = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(clickPosition);
                RaycastHit[] mRayHit = Physics.RaycastAll(ray);
                for (int i = 0; i < mRayHit.Length; ++i)
                {
                    RaycastHit hit = mRayHit[i];
                    Transform iconTf = hit.collider.transform;
                    if (hit.collider.gameObject == transform.GetChild(0).gameObject
                        || iconTf.parent == _PopParentGrid.transform
                        || iconTf.parent == m_AppointScrollView.transform
                        || iconTf.parent == mGongfeng.transform)
                    {
                        isClickedInvalidSpace = false;
                        break;
                    }
                }
                if (isClickedInvalidSpace)
                {
                    CloseGuildMemberPopUI();
                }
            }
        }
        else
        {
            // Touches are checked on every frame while any finger is down. One touch inside keeps
            // the pop-up open, and a touch held outside closes it on the first frame it is seen.
            if (Input.touchCount > 0)
            {
                bool isClickedInvalidSpace = true;
                for (int i = 0; i < Input.touchCount; ++i)
                {
                    Touch mTouchInput = Input.GetTouch(i);
                    RaycastHit[] mRayHit = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(mTouchInput.position));
                    for (int j = 0; j < mRayHit.Length; ++j)
                    {
                        RaycastHit hit = mRayHit[j];
                        Transform iconTf = hit.collider.transform;
                        if (hit.collider.gameObject == transform.GetChild(0).gameObject
                            || iconTf.parent == _PopParentGrid.transform
                            || iconTf.parent == m_AppointScrollView.transform
                            || iconTf.parent == mGongfeng.transform)
                        {
                            isClickedInvalidSpace = false;
                            break;
                        }
                    }
                    // Stops scanning further touches once one has landed inside.
                    if (isClickedInvalidSpace == false)
                    {
                        break;
                    }
                }
                if (isClickedInvalidSpace)
                {
                    CloseGuildMemberPopUI();
                }
            }
        }
    }

    /// <summary>
    /// Fires the item-clicked-object event with a null object, then closes this pop-up through
    /// UIManager.
    /// </summary>
    private void CloseGuildMemberPopUI()
    {
        CEventManager.Instance.FireEvent<GameObject>(EEventType.Event_GuildMemberItemClickedGameobject, null);
        UIManager.CloseUI(UIInfo.GuildMemberPopTip);
    }

    // 检查玩家
    public void OnClickCheckBtn(GameObject go)
    {
        // Inspection is requested only for online members, with the request flagged as a guild
        // request. Offline members get a tip instead.
        if (mCurMemberData.IsOnline)
        {
            CG_CheckOtherPlayerInfo msg = new CG_CheckOtherPlayerInfo();
            msg.Guid = mCurMemberData.CharGuid;
            msg.GuildRequest = true;
            NetworkSystem.Instance.SendMessage(msg);
        }
        else 
        {
            MessageTipManager.ShowTips(2716);
        }
    }

    //发起会话按钮
    public void OnClickChatBtn(GameObject go)
    {
        // Chat opens only for an online member and closes this pop-up, and the click sound plays
        // only on that path.
        if (mCurMemberData.IsOnline)
        {
            GameManager.gameManager.FriendManager.SendMessage(mCurMemberData.CharGuid);
            UIManager.CloseUI(UIInfo.GuildMemberPopTip);
            GameManager.gameManager.SoundManager.PlaySoundEffect(SystemSoundID.ClickBtn);//点击按钮音效
        }
        else
        {
            MessageTipManager.ShowTips(2716);
        }
    }

    public void OpenFriendUI_DoSendMessageTroubleOperation(bool bSync, object[] vParam)
    {
        // Forwards the current member's guid through Event_DoSendMessageTroubleOperation.
        CEventManager.Instance.FireEvent(EEventType.Event_DoSendMessageTroubleOperation, mCurMemberData.CharGuid);
    }

    // 加好友按钮  加入黑名单禁止加好友
    public void OnClickAddFriendBtn(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SystemSoundID.ClickBtn);//点击按钮音效

        long playerId = mCurMemberData.CharGuid;
        // The blacklist check runs before the online check, so a blacklisted offline member gets
        // the blacklist tip.
        if (GameManager.gameManager.FriendManager.IsBlackList(playerId))
        {
            MessageTipManager.ShowTips(2720);
        }
        else if (!mCurMemberData.IsOnline)
        {
            MessageTipManager.ShowTips(2716);
        }
        else
        {
            // Passes the member's name, MenPai, level, guid and sex with true, and the pop-up
            // closes only after this request is made.
            GameManager.gameManager.FriendManager.PreAddOrDelFriend(mCurMemberData.CharName, mCurMemberData.MenPai, mCurMemberData.CharLevel, mCurMemberData.CharGuid, true, mCurMemberData.Sex);
            UIManager.CloseUI(UIInfo.GuildMemberPopTip);
        }
    }


    // 任命

    public void OnClickAppointBtn(GameObject go)
    {

        // Builds the appointment list from the local player's permission flags. With flag 4,
        // buttons for positions 1, 2, 3 and 6 are made and the background is 50*4+60 = 260 high.
        // With flag 6 and a target whose GuildPosition is above 2, only 3 and 6 are made, at
        // 50*2+40 = 140. Otherwise a tip shows and the list stays hidden.
        GameManager.gameManager.SoundManager.PlaySoundEffect(SystemSoundID.ClickBtn);//点击按钮音效

        long playerGuid = Singleton<ObjManager>.Instance.MainPlayer.GUID;
        int pid = GameManager.gameManager.GuildManager.GetPositionInGuild(playerGuid);

        Tab_GuildPermission gp = DataInstance<Tab_GuildPermission>.Instance.GetDataById(pid);
        // The list is a toggle: if it is already open, this press hides it and its background and
        // stops.
        bool isOpen = m_AppointScrollView.gameObject.activeSelf;
        if (isOpen)
        {
            m_AppointScrollView.gameObject.SetActive(false);
            m_AppointBG.gameObject.SetActive(false);
            return;
        }
        else
        {
            m_AppointScrollView.gameObject.SetActive(true);
            m_AppointBG.gameObject.SetActive(true);
        }

        // Existing children are handed to NGUITools.HideChildren before new buttons are made
        // through the same itemRoot01 node.
        if(m_AppointScrollView.transform.childCount != 0)   NGUITools.HideChildren(m_AppointScrollView, itemRoot01, 0);            //回收节点

        //等级权限  1-- 帮主权限 2 -- 副帮主权限 3--堂主权限 4-- 堂员权限
        
        if (gp.PermissionList[4])
        {
            // 帮主副帮主
            LoadPrefebAppointBtn(1);
            LoadPrefebAppointBtn(2);

            // 长老
            LoadPrefebAppointBtn(3);

            // 外门弟子
            LoadPrefebAppointBtn(6);

            // 背景
            m_AppointBG.height = 50 * 4 + 60;
        }
        else if (gp.PermissionList[6] && mCurMemberData.GuildPosition > 2)
        {
            // 长老（4堂员->3堂主）
            LoadPrefebAppointBtn(3);

            // 外门弟子（5堂员->6外门弟子）
            LoadPrefebAppointBtn(6);

            // 背景
            m_AppointBG.height = 50 * 2 + 40;
        }
        else
        {
            MessageTipManager.ShowTips(3205);           //暂无任命权限
            m_AppointScrollView.gameObject.SetActive(false);
            m_AppointBG.gameObject.SetActive(false);
            return;
        }
        // The grid is repositioned only when buttons were built, since the no-permission branch
        // returns first.
        m_AppointScrollView.transform.GetComponent<UIGrid>().Reposition();//Grid刷新（按钮重建）
        
    }

    // 加载任命的两个选项
    private void LoadPrefebAppointBtn(int j)
    {
        // The button's name holds its position number, which OnClickAppointPositionBtn parses
        // back. Any number other than 1, 2, 3 or 6 gets a null label text.
        GameObject go = NGUITools.GetChild(m_AppointScrollView, itemRoot01, m_AppointUnit);
        go.name = j.ToString();
        string skillStrTmp;
        switch (j)
        {
            case 1:
                skillStrTmp = StrDictionary.GetClientDictionaryString(1663150);break;
            case 2:
                skillStrTmp = StrDictionary.GetClientDictionaryString(1663151);break;
            case 3:
                skillStrTmp = StrDictionary.GetClientDictionaryString(1663152);break;
            case 6:
                skillStrTmp = StrDictionary.GetClientDictionaryString(1663153);break;
            default:

                skillStrTmp = null;break;
        }
        go.transform.Find("Label").GetComponent<UILabel>().text = skillStrTmp;
        UIEventListener.Get(go).onClick = OnClickAppointPositionBtn;
    }

    /// <summary>
    /// Handles a position button, and numbers at or above GuildPosition.MaxPosition just close the
    /// pop-up. Position 1 confirms and names the local player as displaced. Position 2 sends
    /// directly when nobody holds it, confirms naming the first holder when that holder is someone
    /// else, and shows a tip when the target is that holder. Position 3 opens the replacement
    /// picker only when exactly 4 members hold it, otherwise it sends. Position 6 sends at once.
    /// </summary>
    void OnClickAppointPositionBtn(GameObject go)
    {
        mClickedAppointBtnNum = int.Parse(go.name);
        if (mClickedAppointBtnNum < (int)GuildPosition.MaxPosition)
        {
            if (mClickedAppointBtnNum == 1)      // 任命帮主
            {
                mDownplayerGuid = Singleton<ObjManager>.Instance.MainPlayer.GUID;
                ShowZongZhuBox();
            }
            if (mClickedAppointBtnNum == 2)      // 任命副帮主
            {
                // The confirm box's OK also calls SendChangePosition(), so the displaced guid
                // stays 0 even when a current holder is named.
                mDownplayerGuid = 0;
                List<SMDGuildMember> memberList = GameManager.gameManager.GuildManager.GetNamesByPosition(2);
                if (memberList.Count != 0)
                {
                    if(memberList[0].CharGuid != mCurMemberData.CharGuid)
                        ShowFuZongZhuBox(memberList[0].CharName);
                    else
                        MessageTipManager.ShowTips(3235);
                }
                else
                    SendChangePosition();
                // Returned lists go back to MyListPool after use. ShowGongfengBox reads its list
                // before this recycle runs.
                MyListPool<SMDGuildMember>.Recycle(memberList);
            }
            if (mClickedAppointBtnNum == 3)      // 任命堂主
            {
                mDownplayerGuid = 0;
                List<SMDGuildMember> members = GameManager.gameManager.GuildManager.GetNamesByPosition(3);
                if (members.Count == 4)
                {
                    ShowGongfengBox(members);
                }
                else
                {
                    SendChangePosition();
                }
                MyListPool<SMDGuildMember>.Recycle(members);
            }
            if (mClickedAppointBtnNum == 6)
            {
                mDownplayerGuid = 0;
                SendChangePosition();
            }
        }
        else
        {
            UIManager.CloseUI(UIInfo.GuildMemberPopTip);
        }
        // The click sound plays for every position, including the close path.
        GameManager.gameManager.SoundManager.PlaySoundEffect(SystemSoundID.ClickBtn);
    }

    //任命帮主弹框
    private void ShowZongZhuBox()
    {
        // The confirm boxes send only on OK, using the position and displaced guid already stored
        // in the fields.
        string clickeddingTitle = StrDictionary.GetClientDictionaryString(3215);
        string strzongzhu = StrDictionary.GetClientDictionaryString(3216, mCurMemberData.CharName);
        MessageBoxLogic.OpenOKCancelBox(strzongzhu, clickeddingTitle, SendChangePosition);
    }

    //任命副帮主弹框
    private void ShowFuZongZhuBox(string name)
    {
        string clickeddingTitle = StrDictionary.GetClientDictionaryString(3217);
        string strzongzhu = StrDictionary.GetClientDictionaryString(3218, mCurMemberData.CharName,name);
        MessageBoxLogic.OpenOKCancelBox(strzongzhu, clickeddingTitle, SendChangePosition);
    }

    //任命堂主弹框
    private void ShowGongfengBox(List<SMDGuildMember> list)
    {
        // Fills the replacement panel's first children in list order. Each child is renamed to a
        // holder's guid and found again by that name to set its label and click handler; the
        // handler parses the name back as the displaced guid. Children are indexed directly, so
        // the panel needs at least as many children as the list has members.
        mGongfeng.gameObject.SetActive(true);
        string title = StrDictionary.GetClientDictionaryString(3219);
        mContent.text = title;
        GameManager.gameManager.SoundManager.PlaySoundEffect(SystemSoundID.ClickBtn);
        Transform tf = mGongfeng.transform;
        for (int i = 0; i < list.Count; i++)
        {
            Transform btn = tf.GetChild(i);
            if (btn != null)
            {
                btn.gameObject.name = list[i].CharGuid.ToString();
                tf.Find(list[i].CharGuid + "/Label").GetComponent<UILabel>().text = list[i].CharName;
                UIEventListener.Get(tf.Find(list[i].CharGuid.ToString()).gameObject).onClick = SendChangePosition;
            }
        }
    }

    //发送任命消息
    private void SendChangePosition()
    {
        // Sends the stored position, with the current member as the one raised and mDownplayerGuid
        // as the one displaced.
        CG_ChangePositionGuild sendMessage = new CG_ChangePositionGuild();
        sendMessage.GuildId = GameManager.gameManager.PlayerDataPool.GuildId;
        sendMessage.GuildPosition = mClickedAppointBtnNum;                
        sendMessage.UpPlayerId = mCurMemberData.CharGuid;                 
        sendMessage.DownPlayerId = mDownplayerGuid;                        //被替换的人
        NetworkSystem.Instance.SendMessage(sendMessage);
    }
    //堂主选择后发送消息
    private void SendChangePosition(GameObject go)
    {
        CG_ChangePositionGuild sendMessage = new CG_ChangePositionGuild();
        sendMessage.GuildId = GameManager.gameManager.PlayerDataPool.GuildId;
        sendMessage.GuildPosition = mClickedAppointBtnNum;
        sendMessage.UpPlayerId = mCurMemberData.CharGuid;
        // The displaced guid comes from the clicked child's name set in ShowGongfengBox, and the
        // panel is hidden after sending.
        sendMessage.DownPlayerId = long.Parse(go.name);
        NetworkSystem.Instance.SendMessage(sendMessage);        
        mGongfeng.gameObject.SetActive(false);
    }
    // 隐藏堂主弹窗
    public void OnClickCloseGongFeng(GameObject go)
    {
        mGongfeng.gameObject.SetActive(false);
        GameManager.gameManager.SoundManager.PlaySoundEffect(SystemSoundID.ClickBtn);
    }

    // 逐出
    public void OnClickDeleteBtn(GameObject go)
    {
        // Sends the removal request at once, with no confirmation, and leaves the pop-up open.
        CG_DeletePlayerGuild sendMessage = new CG_DeletePlayerGuild();
        sendMessage.GuildId = GameManager.gameManager.PlayerDataPool.GuildId;
        sendMessage.DeletedPlayerId = mCurMemberData.CharGuid;
        NetworkSystem.Instance.SendMessage(sendMessage);

        GameManager.gameManager.SoundManager.PlaySoundEffect(SystemSoundID.ClickBtn);//点击按钮音效
    }
}
