/*
 * Shows one pending invite row, either a team invite or a guild invite, with m_Type choosing how
 * its buttons act. An InitItem_ call first runs InitObj to bind the labels and buttons, then
 * stores the message and fills the text, level and head icon. Accepting or refusing sends the
 * answer through the team or guild manager, updates the function event manager's current list,
 * hides the row and fires two events so the invite tips refresh. Type 5 has no action of its own
 * beyond hiding the row and firing the events.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games;


public class InviteItem : ComponentBase
{
    const int INVITE = 3;
    const int INVITE_GUILD = 4;
    const int REQUEST = 5;

    private UISprite m_HeadIcon;
    private UILabel m_Level;
    private UILabel m_Target;
    private UILabel m_DisplayLabel;
    private GC_TeamInvite m_Msg;
    private GC_InviteGuildToPlayer_Ret m_MsgGuild;
    /// <summary>
    /// Stays -1 until an InitItem_ call; at -1 no case matches, so the buttons only hide the row
    /// and fire the refresh events.
    /// </summary>
    private int m_Type = -1;
    /// <summary>
    /// Sprite names chosen by level: the first when the level is above 350, the second otherwise.
    /// </summary>
    string DianFengLvl = "DianFengLvl_00";
    string NormalLvl = "DianFengLvl_01";
    
    public override void OnDestroy()
    {
        base.OnDestroy();
     }

    /// <summary>
    /// When SenderGuid is set, name and look come from the team member with that guid, falling back
    /// to level 1, menpai 10 and sex 1 if the member is not found. Otherwise, when TeamTargetId is
    /// set, a target line is built and the look comes from the message. With neither field set, the
    /// defaults remain and both labels are empty.
    /// </summary>
    public void InitItem_Team(int nType, GC_TeamInvite vMsg)
    {
        InitObj();
        this.m_Type = nType;
        this.m_Msg = vMsg;
        
       
        string displaystr = "";
        int lvl = 1;
        int menpai = 10;
        int sex = 1;
        // The builder comes from a pool and is recycled right after ToString, so it must not be
        // used past that point.
        System.Text.StringBuilder targetstr = MyStrBuilder.Get();
        if (vMsg.SenderGuidSpecified == true)
        {

            string name = "";
            TeamManager teamManager = GameManager.gameManager.TeamManager;
            TeamMemberUnit info = teamManager.GetMemberByGuid(vMsg.SenderGuid); 
            if (info != null)
            {
                name = info.Name;
                lvl = info.Level;
                menpai = info.MenPai;
                sex = info.Sex;
            }
            
            displaystr = StrDictionary.GetClientDictionaryString(1010, name, vMsg.UserName);
        }
        else if (vMsg.TeamTargetIdSpecified == true)
        {
            targetstr.Append(StrDictionary.GetClientDictionaryString(1662248));
            
            Shark.Tab_TeamPlatform platform = DataInstance<Shark.Tab_TeamPlatform>.Instance.GetDataById(vMsg.TeamTargetId);
            if (platform != null)
            {
                targetstr.Append(platform.Name);
            }
            // The line is built as the prefix, the platform name (left out when the table has no
            // row), then " (", the minimum level, Utils.Ji, "—", the maximum level, Utils.Ji and
            // ") ".
            targetstr.Append(" (");
            targetstr.Append(Utils.GetLvlString(vMsg.MinLimit));
            targetstr.Append(Utils.Ji);
            targetstr.Append("—");
            targetstr.Append(Utils.GetLvlString(vMsg.MaxLimit));
            targetstr.Append(Utils.Ji);
            targetstr.Append(") ");
   
            lvl = vMsg.Level;
            menpai = vMsg.MenPai;
            displaystr = StrDictionary.GetClientDictionaryString(1009, vMsg.UserName);
            sex = vMsg.Sex;
        }
        string targetStr = targetstr.ToString();
        MyStrBuilder.Recycle(targetstr);

        UIManager.SetLabel(m_DisplayLabel, displaystr);
        UIManager.SetLabel(m_Target, targetStr);
        // Levels above 350 are shown minus 350 with the DianFengLvl sprite: 360 shows "10" with
        // DianFengLvl_00, while 350 shows "350" with DianFengLvl_01.
        bool dianfeng = lvl > 350 ? true : false;
        UIManager.SetLabel(m_Level, (dianfeng ? lvl - 350 : lvl).ToString());
        Transform TrSprite = m_Level.transform.Find("Sprite");
        if (TrSprite != null)
        {
            UIManager.SetSprite(TrSprite.GetComponent<UISprite>(), dianfeng?DianFengLvl:NormalLvl);
        }
        GameManager.Instance.SetHeadIcon(m_HeadIcon, menpai, sex);
    }

    void InitObj()
    {
        AttributeList attrList = GetAttrList();
        List<UILabel> labelList = attrList.m_lstLabel;
        m_Level = labelList[0];
        m_Target = labelList[1];
        m_DisplayLabel = labelList[2];
        m_HeadIcon = attrList.m_lstSprite[0];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OkBtnOnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(CanelBtnOnClick));
    }

    /// <summary>
    /// Guild invites have no target line, so m_Target is set to null; level, menpai and sex come
    /// straight from the message.
    /// </summary>
    public void InitItem_Guild(int nType, GC_InviteGuildToPlayer_Ret vMsg)
    {
         InitObj();
        this.m_Type = nType;
        this.m_MsgGuild = vMsg;

        string targetstr = "";
        string str = "";
        int lvl = 1;
        int menpai = 10;
        int sex = 1;
        str = StrDictionary.GetClientDictionaryString(3257, vMsg.Name, vMsg.GuildName);
        targetstr = null;
        lvl = vMsg.Level;
        menpai = vMsg.MemPai;

        UIManager.SetLabel(m_DisplayLabel, str);
        UIManager.SetLabel(m_Target, targetstr);
        bool dianfeng = lvl > 350 ? true : false;
        UIManager.SetLabel(m_Level, (dianfeng ? lvl - 350 : lvl).ToString());
        Transform TrSprite = m_Level.transform.Find("Sprite");
        if (TrSprite != null)
        {
            UIManager.SetSprite(TrSprite.GetComponent<UISprite>(), dianfeng ? DianFengLvl : NormalLvl);
        }
        sex = vMsg.Sex;
        GameManager.Instance.SetHeadIcon(m_HeadIcon, menpai, sex);
    }

    public void ItemBtnOnClcik()
    {
        // Only team invites open a board; the guild and request types do nothing here.
        switch (this.m_Type)
        {
            case INVITE:
                GameManager.gameManager.TeamManager.ShowInviteBoard(this.m_Msg);
                break;
            case INVITE_GUILD:
                break;
            case REQUEST:
                break;
        }
    }
    public void OkBtnOnClick()
    {
        // The answer is sent before the current list is updated; then the row is hidden, a sound
        // plays and both refresh events fire, so the tip list is rebuilt without this row.
        switch (this.m_Type)
        {
            case INVITE:
                GameManager.gameManager.TeamManager.ReturnAcceptInvite(this.m_Msg);
                GameManager.gameManager.FuncEventManager.UpdateCurList_Team(this.m_Msg);
                break;
            case INVITE_GUILD:
                GameManager.gameManager.GuildManager.SendAgreeJoinGuildMsg(this.m_MsgGuild.GuildId, this.m_MsgGuild.PlayerId, true);
                GameManager.gameManager.FuncEventManager.UpdateCurList_Guild(this.m_MsgGuild);
                break;
            case REQUEST:
                break;
        }
        if (gameObject != null && gameObject.activeSelf == true)
            gameObject.SetActive(false);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckTipInvite);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTipInviteList);
    }
    public void CanelBtnOnClick()
    {
        // Refusal sends the answer and hides the row; only team invites also show a tip.
        RefuseInvite();
        if (this.m_Type == INVITE)
        {
            MessageTipManager.ShowTips(1060);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CheckTipInvite);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTipInviteList);
    }

    /// <summary>
    /// 拒绝邀请
    /// </summary>
    public void RefuseInvite()
    {
        // A guild refusal uses the same message as acceptance, with false as its last argument.
        switch (this.m_Type)
        {
            case INVITE:
                GameManager.gameManager.TeamManager.ReturnRefuseInvite(this.m_Msg);
                GameManager.gameManager.FuncEventManager.UpdateCurList_Team(this.m_Msg);
                break;
            case INVITE_GUILD:
                GameManager.gameManager.GuildManager.SendAgreeJoinGuildMsg(this.m_MsgGuild.GuildId, this.m_MsgGuild.PlayerId, false);
                GameManager.gameManager.FuncEventManager.UpdateCurList_Guild(this.m_MsgGuild);
                break;
            case REQUEST:
                break;
        }
        if (gameObject != null && gameObject.activeSelf == true)
            gameObject.SetActive(false);
    }
}
