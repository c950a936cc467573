/*
 * Shows a timed guild summons popup. When an Event_InitGuildZhaoJi message arrives,
 * InitGuildZhaoJi fills in the summoning member's portrait, level, name, VIP and guild position
 * and starts a ten-second countdown. Update ticks the countdown once per change of server second
 * and calls CloseBtnOnClick when it runs out. While the popup is up, the class fires
 * Event_MainChatBtnOpt with Pot_LimitActivity, true on show and false on close, and bIsChat keeps
 * that pair balanced. The go-to button sends the player to the position held in the last message,
 * m_Data.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using Common;

public class GuildZhaoJiLogic : ComponentBase
{
    private GameObject m_ActivityObj;
    private UILabel m_TimeLimitl;
    private UISprite m_MenPai;
    private UILabel m_LevelLabel;
    private UISprite m_LevelBg;
    private UILabel m_NameLabel;
    private UILabel m_VipLvl;
    private UILabel m_GuildPosition;
    private GameObject m_EffectRoot1;
    private GameObject m_EffectRoot2;
    private GameObject m_Effect2;
    /// <summary>
    /// Gates Update; it is set only at the end of InitGuildZhaoJi, after every label is filled, and
    /// cleared by the close path.
    /// </summary>
    bool m_bIsCountDown;
    /// <summary>
    /// Seconds left on the popup, shown as 00:SS by SetTime; -1 means no countdown has been set.
    /// </summary>
    int m_nCountDownTime;
    /// <summary>
    /// Last server-clock second that Update acted on, so the count drops at most once per distinct
    /// second.
    /// </summary>
    int m_nLastSecond;
    /// <summary>
    /// Guild position names indexed by the message's GuildPosition; slot 0 is empty, so position 0
    /// shows no text.
    /// </summary>
    string[] m_GuildPostitionStr;
    GC_GuildZhaoJi_Ret m_Data;
    /// <summary>
    /// True while this popup has fired the show event for the chat area and has not yet fired the
    /// matching hide event.
    /// </summary>
    bool bIsChat;
    private DateTime vNowTime;

    public override void Awake()
    {
        // InitAttr must run before the listeners are registered, since both handlers use the
        // widgets it looks up.
        InitAttr();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitAttr()
    {
        m_bIsCountDown = false;
        m_nCountDownTime = -1;
        m_nLastSecond = -1;
        bIsChat = false;
        m_GuildPostitionStr = new string[7];
        m_GuildPostitionStr[0] = "";
        m_GuildPostitionStr[1] = StrDictionary.GetClientDictionaryString(1662291);
        m_GuildPostitionStr[2] = StrDictionary.GetClientDictionaryString(1662292);
        m_GuildPostitionStr[3] = StrDictionary.GetClientDictionaryString(1662293);
        m_GuildPostitionStr[4] = StrDictionary.GetClientDictionaryString(1662294);
        m_GuildPostitionStr[5] = StrDictionary.GetClientDictionaryString(1662295);
        m_GuildPostitionStr[6] = StrDictionary.GetClientDictionaryString(1662296);

        AttributeList attr = GetAttrList();
        List<GameObject> gameObj = attr.m_lstGameObj;
        // Widgets come from fixed slots of the AttributeList on this object, so these indexes must
        // match the prefab's list order.
        m_TimeLimitl = gameObj[5].GetComponent<UILabel>();
        m_MenPai = gameObj[6].GetComponent<UISprite>();
        m_LevelLabel = gameObj[12].GetComponent<UILabel>();
        m_LevelBg = gameObj[7].GetComponent<UISprite>();
        m_NameLabel = gameObj[8].GetComponent<UILabel>();
        m_VipLvl = gameObj[9].GetComponent<UILabel>();
        m_GuildPosition = gameObj[10].GetComponent<UILabel>();
        // m_Effect2 is a template that InitGuildZhaoJi clones under m_EffectRoot2.
        m_Effect2 = gameObj[11];
        attr.m_lstUIButton[3].onClick.Add(new EventDelegate(GoToBtnOnClick));
        attr.m_lstUIButton[4].onClick.Add(new EventDelegate(CloseBtnOnClick));

        m_ActivityObj = transform.Find("GuildZhaoJi").gameObject;
        m_EffectRoot1 = transform.Find("GuildZhaoJi/Padding/TweenRoot/EffectRoot").gameObject;
        m_EffectRoot2 = transform.Find("GuildZhaoJi/Padding/TweenRoot/EffectRoot2").gameObject;
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool, EMainChatBtnOpt>(EEventType.Event_MainChatBtnOpt, MainChatBtnOpt);
        CEventManager.Instance.RegisterEvent<GC_GuildZhaoJi_Ret>(EEventType.Event_InitGuildZhaoJi, InitGuildZhaoJi);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool, EMainChatBtnOpt>(EEventType.Event_MainChatBtnOpt, MainChatBtnOpt);
        CEventManager.Instance.UnRegisterEvent<GC_GuildZhaoJi_Ret>(EEventType.Event_InitGuildZhaoJi, InitGuildZhaoJi);
    }

    public override void OnDestroy()
    {
        // Unregisters both event handlers so the event manager no longer calls into this destroyed
        // component.
        OnDisable();
        m_nCountDownTime = -1;
        m_nLastSecond = -1;
        bIsChat = false;
        m_bIsCountDown = false;

        List<UIButton> uiButton = transform.GetComponent<AttributeList>().m_lstUIButton;
        m_GuildPostitionStr = new string[7];
        m_GuildPostitionStr[0] = "";
        m_GuildPostitionStr[1] = StrDictionary.GetClientDictionaryString(1662291);
        m_GuildPostitionStr[2] = StrDictionary.GetClientDictionaryString(1662292);
        m_GuildPostitionStr[3] = StrDictionary.GetClientDictionaryString(1662293);
        m_GuildPostitionStr[4] = StrDictionary.GetClientDictionaryString(1662294);
        m_GuildPostitionStr[5] = StrDictionary.GetClientDictionaryString(1662295);
        m_GuildPostitionStr[6] = StrDictionary.GetClientDictionaryString(1662296);

        m_ActivityObj = null;
        m_TimeLimitl = null;
        m_MenPai = null;
        m_LevelLabel = null;
        m_LevelBg = null;
        m_NameLabel = null;
        m_VipLvl = null;
        m_GuildPosition = null;
        m_EffectRoot1 = null;
        m_EffectRoot2 = null;
        m_Effect2 = null;

        // Drops the click handlers that InitAttr added.
        uiButton[3].onClick.Clear();
        uiButton[4].onClick.Clear();
    }

    public override void Update()
    {
        if (m_bIsCountDown)
        {
            vNowTime = TimeCheckHelp.GetCurServerDateTime();
            // Acts only when the server-clock second changes. m_nLastSecond is not reset when a
            // new message arrives, so the first tick may come within a second of the popup
            // opening.
            if (m_nLastSecond != vNowTime.Second)
            {
                m_nLastSecond = vNowTime.Second;

                // The check comes before the decrement. Starting from 10, the label counts 00:09
                // down to 00:00, and the next tick closes the popup.
                if (m_nCountDownTime <= 0)
                {
                    m_bIsCountDown = false;
                    CloseBtnOnClick();
                }
                m_nCountDownTime--;
                SetTime();
            }
        }
    }

    private void MainChatBtnOpt(bool bIsOpen, EMainChatBtnOpt eType)
    {
        switch (eType)
        {
            case EMainChatBtnOpt.Opt_MainChatBtn:
                if (bIsOpen)
                {
                    // Moves the popup up 120 units when the main chat button opens and back down
                    // by the same amount when it closes, so the two calls must stay paired.
                    m_ActivityObj.transform.localPosition += new Vector3(0f, 120f, 0f);
                }
                else
                {
                    m_ActivityObj.transform.localPosition -= new Vector3(0f, 120f, 0f);

                }
                break;
            // This class fires Pot_LimitActivity itself and also receives it here, but takes no
            // action on it.
            case EMainChatBtnOpt.Pot_LimitActivity:
                break;
        }
    }

    void SetTime()
    {
        StringBuilder sb = MyStrBuilder.Get();
        // Formats the count as 00 minutes and two-digit seconds, e.g. 7 gives 00:07 and 10 gives
        // 00:10.
        sb.Append("00:");
        if (m_nCountDownTime < 10)
        {
            sb.Append("0");
        }
        sb.Append(m_nCountDownTime);

        string lStrTime = sb.ToString();
        // The pooled builder is returned only after ToString has taken its contents.
        MyStrBuilder.Recycle(sb);
        m_TimeLimitl.text = lStrTime;

    }

    private void InitGuildZhaoJi(GC_GuildZhaoJi_Ret vMsg)
    {
        // Stops the countdown while the popup is refilled, so Update does not tick a half-filled
        // popup; it resumes at the end of this method.
        m_bIsCountDown = false;
        m_nCountDownTime = 10;
        SetTime();
        m_Data = vMsg;
        // Fires the show event only once per open popup, so repeated messages while it is visible
        // do not fire it again.
        if (!bIsChat)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_MainChatBtnOpt, true,
                                                    EMainChatBtnOpt.Pot_LimitActivity);
            bIsChat = true;
            m_ActivityObj.SetActive(true);
        }

        // Rounds the class id down to a multiple of ten to find the base occupation row, e.g. 23
        // becomes 20.
        int lMenPai = vMsg.TargetMenPai / 10 * 10;
        Tab_OccupationBase lTabMenPai = DataInstance<Tab_OccupationBase>.Instance.GetDataById(lMenPai);
        if (lTabMenPai != null && lTabMenPai.RoleBaseId != -1)
        {
            Tab_RoleBaseAttr lTabRoleBase = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(lTabMenPai.RoleBaseId);
            if (lTabRoleBase != null && lTabRoleBase.CharModelID != -1)
            {
                int nPicId = lTabRoleBase.CharModelID;
                // The message's Sex counts as a match when it equals the table Sex plus one;
                // otherwise the next model id is used, e.g. table Sex 0 with message Sex 2 picks
                // CharModelID + 1.
                if (lTabRoleBase.Sex + 1 != vMsg.Sex)
                {
                    nPicId += 1;
                }
                // If any of the three lookups fails, the previous portrait sprite stays.
                Tab_CharModel lTabPhoto = DataInstance<Tab_CharModel>.Instance.GetDataById(nPicId);
                if (lTabPhoto != null)
                    m_MenPai.spriteName = lTabPhoto.HeadPic;
            }
        }

        int HeroMaxLevel = 350;
        // Levels above 350 show only the excess on the DianFengLvl_00 background, e.g. 362 shows
        // 12; levels of 350 and below show as they are on DianFengLvl_01.
        if (vMsg.TargetLvl > HeroMaxLevel)
        {
            m_LevelLabel.text = (vMsg.TargetLvl - HeroMaxLevel).ToString();
            m_LevelBg.spriteName = "DianFengLvl_00";
        }
        else
        {
            m_LevelLabel.text = vMsg.TargetLvl.ToString();
            m_LevelBg.spriteName = "DianFengLvl_01";
        }
        m_NameLabel.text = vMsg.TargetName;
        m_VipLvl.text = "VIP" + vMsg.TargetVipLvl;
        // GuildPosition must be 0 to 6, the size of the name table.
        m_GuildPosition.text = m_GuildPostitionStr[vMsg.GuildPosition];
        // Clones the effect only once; later messages reuse the copy already under m_EffectRoot2.
        if (m_EffectRoot2.transform.childCount == 0)
        {
            NGUITools.AddChild(m_EffectRoot2, m_Effect2);
        }
        m_bIsCountDown = true;
    }

    public void GoToBtnOnClick()
    {
        var scene = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
        // In scene class 600 the button does nothing at all, not even the effect or the sound.
        if (scene == 600)
        {
            return;
        }

        EffectManager.Instance.CreateEffect("UIEffect/BG_ui_zjm_huodong_Guild_01", m_EffectRoot1, 0,
                                                "BG_ui_zjm_huodong_Guild_01", 5000);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Before any message arrives, m_Data is null and the click only plays the effect and the
        // sound.
        if (m_Data != null)
        {
            ChatTool.GoToPosition(m_Data.SceneId, m_Data.SceneInstId, m_Data.PosX, m_Data.PosZ);
        }
    }

    public void CloseBtnOnClick()
    {
        m_ActivityObj.SetActive(false);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Pairs with the show event in InitGuildZhaoJi; clearing bIsChat lets the next message
        // fire it again.
        CEventManager.Instance.FireEvent(EEventType.Event_MainChatBtnOpt, false,
                                                     EMainChatBtnOpt.Pot_LimitActivity);
        bIsChat = false;
        m_bIsCountDown = false;
    }
}
