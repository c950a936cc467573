/*
 * Shows the city-war NPC that the main player has selected, but only if it carries king avatar
 * data. It shows rank icons, guild and player names, a text chosen per king index and a rendered
 * avatar, and lets the player post messages to that king. Awake fills the widget fields from the
 * attribute list, then sets up the quick-message labels, then reads the selected king into m_King
 * and m_KingIndex. Later work depends on those two fields: the message list, the cooldown label
 * and the send request. Messages are sent only inside the activity time, outside the cooldown and
 * with real input. The list of messages is rebuilt on each Event_UpdateKingMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using Shark;
using Games.LogicObj;
using Games.GlobeDefine;
using Games.Item;
using ProtoBuf;
using Games.Chat;

public class KingMoBaiUILogic : ComponentBase
{
    private UITexture m_RankTitleIcon;
    private UISprite m_RankNumIcon;
    private UILabel m_GuildName;
    private UILabel m_PlayerName;
    private UITexture m_MainTex;
    private UILabel m_XuanYan;
    /// <summary>
    /// Sprite names chosen by RoleBaseId % 10. Only indices 0 to 2 exist, so a base ID must end in
    /// 0, 1 or 2 for the lookup in InitKing to succeed.
    /// </summary>
    private string[] m_NumIcons = new string[] { "paiming_01", "paiming_02", "paiming_03" };
    /// <summary>
    /// Title texture names under Texture/KingMoBai/, indexed the same way as m_NumIcons.
    /// </summary>
    private string[] m_TitleIcons = new string[] { "kingmobai_06", "kingmobai_03", "kingmobai_10" };

    private UIScrollView m_MsgScrollView;
    private UITable m_MsgTable;
    private UnityEngine.GameObject m_MoBaiMessageItemObj;
    private UnityEngine.GameObject itemRoot01;
    private UIInput m_KingMessage;
    private UILabel m_KingMsgLabel;
    private UnityEngine.GameObject m_QuickMsgPanel;
    private UnityEngine.GameObject m_QuickMsgRoot;
    private UnityEngine.GameObject m_CDIcon;
    private UILabel m_CDLabel;
    /// <summary>
    /// Written every frame by UpdateCDTime. MoBaiBtnOnClick reads it to refuse a send while the
    /// cooldown runs.
    /// </summary>
    private bool m_bIsCD = false;

    private Obj_NPC m_King;
    private Games.FakeObject.FakeObject m_FakeObject;
    /// <summary>
    /// Stays -1 until InitKing finds a king. Values 0 to 2 then choose the text, the cooldown id
    /// and the KingIndex sent with a message.
    /// </summary>
    private int m_KingIndex = -1;
    AttributeList m_AttriList;
    /// <summary>  
	///  Awake is called when the script instance is being loaded  
    /// </summary>
    public override void Awake()
    {
        // Passed as the second argument to NGUITools.HideChildren and GetChild when the message
        // rows are rebuilt.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        // Must run first, because InitQuickMsg and InitKing write to widgets that InitAttr
        // resolves.
        InitAttr();
        InitQuickMsg();

        InitKing();

        // Called here so the message list is filled and the event is registered during Awake.
        OnEnable();

        // Start shows the fake object that InitKing may have just built.
        Start();

        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    private void Start()
    {
        // m_FakeObject is null when no king was found or when InitFakeObj returned early on a
        // missing table row.
        if (m_FakeObject != null)
        {
            m_FakeObject.ShowFakeObj();
        }
    }

    public override void OnEnable()
    {
        // Filling the list before registering means the table shows the current messages even if
        // no event arrives.
        UpdateKingMessage();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateKingMessage, UpdateKingMessage);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateKingMessage, UpdateKingMessage);
        if (m_FakeObject != null)
        {
            // OnDisable passes false and OnDestroy passes true to HideFakeObj, so the two paths
            // differ only in that argument.
            m_FakeObject.HideFakeObj(false);
        }
    }

    public override void OnDestroy()
    {
        if (m_FakeObject != null)
        {
            m_FakeObject.HideFakeObj(true);
        }
    }

    public override void Update()
    {
        UpdateCDTime();
        ChangeInputLabelPos();
    }

    /// <summary>
    /// Remembers which side the label is anchored to, so ChangePos runs only when the width crosses
    /// 360 and not on every frame.
    /// </summary>
    private bool m_IsPosRight = false;
    private void ChangeInputLabelPos()
    {
        if (!m_IsPosRight)
        {
            // For example, a label that grows from 350 to 370 wide flips to the right anchor at x
            // 178. If it shrinks back to 340, it returns to the left anchor at x -178.
            if (m_KingMsgLabel.width >= 360)
            {
                m_IsPosRight = true;
                ChangePos(m_IsPosRight);
            }
        }
        else
        {
            if (m_KingMsgLabel.width < 360)
            {
                m_IsPosRight = false;
                ChangePos(m_IsPosRight);
            }
        }
    }

    private void ChangePos(bool right)
    {
        if (right)
        {
            // With a right pivot the label's right edge stays at x 178 while longer text extends
            // leftward. The left pivot at -178 makes it extend rightward instead.
            m_KingMsgLabel.pivot = UIWidget.Pivot.Right;
            m_KingMsgLabel.transform.localPosition = new UnityEngine.Vector3(178, 0, 0);
        }
        else
        {
            m_KingMsgLabel.pivot = UIWidget.Pivot.Left;
            m_KingMsgLabel.transform.localPosition = new UnityEngine.Vector3(-178, 0, 0);
        }
    }

    private void InitKing()
    {
        // If the target is not an NPC of type NPC_CITYWAR with king avatar data, nothing is set:
        // m_King stays null and m_KingIndex stays -1.
        Obj_Character temp = Singleton<ObjManager>.Instance.MainPlayer.SelectTarget;
        if (temp != null && temp.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
        {
            Obj_NPC CurNpc = temp as Obj_NPC;
            if ((int)CurNpc.NPCType == (int)Shark.NPCType.NPC_CITYWAR && CurNpc.m_KingAvatarData != null)
            {
                m_King = CurNpc;
                // For example, a base ID of 1001 gives index 1. That picks m_NumIcons[1],
                // m_TitleIcons[1] and the case 1 text below.
                m_KingIndex = CurNpc.BaseAttr.RoleBaseID % 10;

                // Queues a load of the title texture straight into m_RankTitleIcon, with no
                // callback.
                GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/KingMoBai/" + m_TitleIcons[CurNpc.RoleBaseId % 10], m_RankTitleIcon, null));
                m_RankNumIcon.spriteName = m_NumIcons[CurNpc.RoleBaseId % 10];
                m_GuildName.text = CurNpc.m_KingAvatarData.GuildName;
                m_PlayerName.text = CurNpc.m_KingAvatarData.Name;

                InitFakeObj(CurNpc);

                switch (m_KingIndex)
                {
                    case 0:
                        {
                            // Each case strips both "Nil" and "nil" from its dictionary string.
                            // Any index outside 0 to 2 leaves m_XuanYan unchanged.
                            m_XuanYan.text = StrDictionary.GetClientDictionaryString(9208).Replace("Nil", "").Replace("nil", "");
                        }
                        break;
                    case 1:
                        {
                            m_XuanYan.text = StrDictionary.GetClientDictionaryString(9210).Replace("Nil", "").Replace("nil", "");
                        }
                        break;
                    case 2:
                        {
                            m_XuanYan.text = StrDictionary.GetClientDictionaryString(9212).Replace("Nil", "").Replace("nil", "");
                        }
                        break;
                }
            }
        }
    }

    private void InitAttr()
    {
        // Every index below must match the order of objects in the prefab's attribute list. A
        // changed order binds the wrong widget or throws.
        m_AttriList = GetAttrList();

        m_MsgScrollView = m_AttriList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_MsgTable = m_AttriList.m_lstGameObj[1].GetComponent<UITable>();
        m_MoBaiMessageItemObj = m_AttriList.m_lstGameObj[2];
        m_KingMessage = m_AttriList.m_lstGameObj[3].GetComponent<UIInput>();
        m_QuickMsgPanel = m_AttriList.m_lstGameObj[4].gameObject;
        m_QuickMsgRoot = m_AttriList.m_lstGameObj[5].gameObject;
        m_CDIcon = m_AttriList.m_lstGameObj[6].gameObject;

        m_GuildName = m_AttriList.m_lstLabel[0];
        m_PlayerName = m_AttriList.m_lstLabel[1];
        m_KingMsgLabel = m_AttriList.m_lstLabel[2];
        m_CDLabel = m_AttriList.m_lstLabel[3];
        m_XuanYan = m_AttriList.m_lstLabel[4];

        m_RankNumIcon = m_AttriList.m_lstSprite[0];
        m_MainTex = m_AttriList.m_lstTexture[0];
        m_RankTitleIcon = m_AttriList.m_lstTexture[1];

        // Buttons 0 to 8 map to: close, open quick panel, send, quick messages 0 to 3, close quick
        // panel, and help.
        m_AttriList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseUIBtnOnClick));
        m_AttriList.m_lstUIButton[1].onClick.Add(new EventDelegate(QuickBtnOnClick));
        m_AttriList.m_lstUIButton[2].onClick.Add(new EventDelegate(MoBaiBtnOnClick));
        m_AttriList.m_lstUIButton[3].onClick.Add(new EventDelegate(Quick0BtnOnClick));
        m_AttriList.m_lstUIButton[4].onClick.Add(new EventDelegate(Quick1BtnOnClick));
        m_AttriList.m_lstUIButton[5].onClick.Add(new EventDelegate(Quick2BtnOnClick));
        m_AttriList.m_lstUIButton[6].onClick.Add(new EventDelegate(Quick3BtnOnClick));
        m_AttriList.m_lstUIButton[7].onClick.Add(new EventDelegate(CloseQuickPanel));
        m_AttriList.m_lstUIButton[8].onClick.Add(new EventDelegate(HelpBtnOnClick));
    }

    private void InitFakeObj(Obj_NPC vNpc)
    {
        // Returns without building anything if the avatar data, the skin row or the model row is
        // missing. The model row is only checked for presence.
        SMDKingAvatarData playeravatar = vNpc.m_KingAvatarData;
        if (null == playeravatar)
        {
            return;
        }

        Tab_PlayerSkinBase skinInfo = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(playeravatar.ClothAvatarUnit.Id);
        if (null == skinInfo)
        {
            return;
        }

        Tab_CharModel charm = DataInstance<Tab_CharModel>.Instance.GetDataById(skinInfo.ModelID);
        if (null == charm)
        {
            return;
        }

        if (m_FakeObject == null)
        {
            m_FakeObject = new Games.FakeObject.FakeObject();
        }

        // Integer division drops the last digit of MenPai. For example, MenPai 23 and Sex 1 give
        // 9000 + 2*100 + 1 = 9201.
        int ResId = 9000 + playeravatar.MenPai / 10 * 100 + playeravatar.Sex;
        m_FakeObject.initFakeObject(ResId, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.KingNpc, -1, playeravatar.WingId, playeravatar.MenPai, playeravatar.StartNum,
            -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, playeravatar.KneadFaceFinalData, -1, -1,
            Games.FakeObject.MODEL_BG_TYPE.NONE, Games.FakeObject.RENDER_MODE.RDTEX, Games.FakeObject.ROTATE_TYPE.NONE);

        // The panel texture shows what the fake-object camera renders into its target texture.
        m_MainTex.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
    }

    private void UpdateKingMessage()
    {
        if (m_King != null && m_King.m_KingAvatarData != null)
        {
            // Messages are fetched by the king's Guid. A null or empty list leaves the rows
            // already on screen unchanged.
            List<SMDKingMsgUnit> lst = GameManager.gameManager.ChatManager.GetKingMsgByGuid(m_King.m_KingAvatarData.Guid);
            if (lst != null && lst.Count > 0)
            {
                // Existing rows are hidden first. Then one row per message is fetched through
                // GetChild, with m_MoBaiMessageItemObj as the template.
                NGUITools.HideChildren(m_MsgTable, itemRoot01, 0);
                for (int i = 0; i < lst.Count; i++)
                {
                    UnityEngine.GameObject item = NGUITools.GetChild(m_MsgTable.gameObject, itemRoot01, m_MoBaiMessageItemObj);
                    // When the VIP label shows, Name moves to x 98 to make room for it. Otherwise
                    // Name sits at x 56.
                    if (lst[i].VIPLvl != 0)
                    {
                        item.transform.Find("VIP").gameObject.SetActive(true);
                        item.transform.Find("Name").localPosition = new UnityEngine.Vector3(98, -24, 0);
                    }
                    else
                    {
                        item.transform.Find("VIP").gameObject.SetActive(false);
                        item.transform.Find("Name").localPosition = new UnityEngine.Vector3(56, -24, 0);
                    }


                    item.transform.Find("VIP").GetComponent<UILabel>().text = "V" + lst[i].VIPLvl;
                    item.transform.Find("Name").GetComponent<UILabel>().text = lst[i].UserName;
                    item.transform.Find("Message").GetComponent<UILabel>().text = lst[i].Message;
                }
                // The table is laid out for the new row sizes first, and only then is the scroll
                // view reset to its start.
                m_MsgTable.Reposition();
                m_MsgScrollView.ResetPosition();
            }
        }
    }

    private void UpdateCDTime()
    {
        // Nothing runs until InitKing has set m_King. The king index chooses cooldown id 40002,
        // 40003 or 40004.
        if (m_King != null)
        {
            // Pooled builder. It is returned with Recycle once its text has been copied out.
            StringBuilder strCDTime = MyStrBuilder.Get();
            if (m_KingIndex == 0)
            {
                // Integer division truncates. 2500 left gives 2, which is shown as 3. 800 left
                // gives 0, which counts as not in cooldown and shows the ready text.
                int cdSeconds = GameManager.gameManager.PlayerDataPool.CoolDownData.GetCdTimeLeft(40002) / 1000;
                if (cdSeconds > 0)
                {
                    m_bIsCD = true;
                    // Checking activeSelf first avoids calling SetActive again on every frame.
                    if (m_CDIcon.activeSelf == false)
                    {
                        m_CDIcon.SetActive(true);
                    }

                    strCDTime.Append(StrDictionary.GetClientDictionaryString(1662267));
                    strCDTime.Append(cdSeconds + 1);
                    strCDTime.Append(")");
                }
                else
                {
                    if (m_CDIcon.activeSelf == true)
                    {
                        m_CDIcon.SetActive(false);
                    }

                    m_bIsCD = false;
                    strCDTime.Append(StrDictionary.GetClientDictionaryString(9216));
                }
            }
            else if (m_KingIndex == 1)
            {
                int cdSeconds = GameManager.gameManager.PlayerDataPool.CoolDownData.GetCdTimeLeft(40003) / 1000;
                if (cdSeconds > 0)
                {
                    m_bIsCD = true;
                    if (m_CDIcon.activeSelf == false)
                    {
                        m_CDIcon.SetActive(true);
                    }

                    strCDTime.Append(StrDictionary.GetClientDictionaryString(1662267));
                    strCDTime.Append(cdSeconds + 1);
                    strCDTime.Append(")");
                }
                else
                {
                    if (m_CDIcon.activeSelf == true)
                    {
                        m_CDIcon.SetActive(false);
                    }

                    m_bIsCD = false;
                    strCDTime.Append(StrDictionary.GetClientDictionaryString(9216));
                }
            }
            else if (m_KingIndex == 2)
            {
                int cdSeconds = GameManager.gameManager.PlayerDataPool.CoolDownData.GetCdTimeLeft(40004) / 1000;
                if (cdSeconds > 0)
                {
                    m_bIsCD = true;
                    if (m_CDIcon.activeSelf == false)
                    {
                        m_CDIcon.SetActive(true);
                    }

                    strCDTime.Append(StrDictionary.GetClientDictionaryString(1662267));
                    strCDTime.Append(cdSeconds + 1);
                    strCDTime.Append(")");
                }
                else
                {
                    if (m_CDIcon.activeSelf == true)
                    {
                        m_CDIcon.SetActive(false);
                    }

                    m_bIsCD = false;
                    strCDTime.Append(StrDictionary.GetClientDictionaryString(9216));
                }
            }

            string cdTime = strCDTime.ToString();
            MyStrBuilder.Recycle(strCDTime);
            // With m_KingIndex outside 0 to 2 the builder stays empty, so the label keeps its
            // previous text.
            if (!string.IsNullOrEmpty(cdTime))
            {
                m_CDLabel.text = cdTime;
            }
        }
    }

    private void InitQuickMsg()
    {
        // Child i gets string 9200 + i. The first four children therefore match the texts that
        // Quick0 to Quick3 put into the input.
        for (int i = 0; i < m_QuickMsgRoot.transform.childCount; i++)
        {
            m_QuickMsgRoot.transform.GetChild(i).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(9200 + i);
        }
    }

    public void Quick0BtnOnClick()
    {
        // Puts the same text that the quick label shows into the input, then closes the panel. The
        // player still has to press send.
        m_KingMessage.value = StrDictionary.GetClientDictionaryString(9200);
        CloseQuickPanel();
    }

    public void Quick1BtnOnClick()
    {
        m_KingMessage.value = StrDictionary.GetClientDictionaryString(9201);
        CloseQuickPanel();
    }

    public void Quick2BtnOnClick()
    {
        m_KingMessage.value = StrDictionary.GetClientDictionaryString(9202);
        CloseQuickPanel();
    }

    public void Quick3BtnOnClick()
    {
        m_KingMessage.value = StrDictionary.GetClientDictionaryString(9203);
        CloseQuickPanel();
    }

    public void MoBaiBtnOnClick()
    {
        // 活动时间
        bool isActivityTime = ActivityUtils.IsActivityTime(KingStartLogic.KingActivityId);
        // Checks run in this order: activity time, then cooldown, then input that is non-empty and
        // differs from string 2010328. The first check that fails shows its tip and stops.
        if (!isActivityTime)
        {
            MessageTipManager.ShowTips(1662272);
            return;
        }
        else if (m_bIsCD)
        {
            MessageTipManager.ShowTips(1662269);
            return;
        }
        else if (!string.IsNullOrEmpty(m_KingMessage.value) && !m_KingMessage.value.Equals(StrDictionary.GetClientDictionaryString(2010328)))
        {
            // m_King is dereferenced here without a null check of its own.
            if (m_King.m_KingAvatarData != null)
            {
                CG_KingMessage_Ask askMsg = new CG_KingMessage_Ask();
                // Type 3 is sent together with the king's Guid, the filtered text and m_KingIndex.
                askMsg.Type = 3;
                askMsg.KingGuid = m_King.m_KingAvatarData.Guid;
                // The raw input goes through ChatTool.CheckShieldString with the global channel
                // type before it goes into the request.
                string msg = ChatTool.CheckShieldString(m_KingMessage.value, null, EChannalType.ECT_GCLOBAL, false);
                askMsg.Message = msg;
                askMsg.KingIndex = m_KingIndex;
                NetworkSystem.Instance.SendMessage(askMsg);
                // Clearing the input after sending means the next press hits the empty-input tip
                // instead of sending the same text again.
                m_KingMessage.value = string.Empty;
            }
        }
        else
        {
            MessageTipManager.ShowTips(2100000);
        }
    }

    public void QuickBtnOnClick()
    {
        // 活动时间
        bool isActivityTime = ActivityUtils.IsActivityTime(KingStartLogic.KingActivityId);
        // The quick-message panel opens only inside the activity time and plays sound 22003 when
        // it does.
        if (!isActivityTime)
        {
            MessageTipManager.ShowTips(1662272);
        }
        else
        {
            m_QuickMsgPanel.SetActive(true);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        }
    }

    public void CloseQuickPanel()
    {
        m_QuickMsgPanel.SetActive(false);
    }

    public void HelpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        // The dictionary text holds literal backslash-n pairs, which are turned into real line
        // breaks for the help box.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(9205).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(9204), NGUIText.Alignment.Left);
    }

    public void CloseUIBtnOnClick()
    {
        // Closes this UI through UIManager, then plays sound 22002.
        UIManager.CloseUI(UIInfo.KingMoBaiUI);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1);
    }
}
