/*
 * Runs the marriage main menu. Awake takes its widgets and buttons from the AttributeList by
 * index, creates the effect once and wires six buttons, then calls Start to set the label and show
 * m_Sprite for unmarried players. Three handlers check PartnerGuid first and show a tip instead of
 * opening a UI when there is no partner.
 */
using Shark;
using Games.FakeObject;
using UnityEngine;

public class MarryMainUI:ComponentBase
{
    public UILabel m_Label;
    public GameObject m_Sprite;
    
    private GameObject m_EffectRoot;
    private GameObject m_EffectPrefab;
    private GameObject m_EffectObj;
    public override void Awake()
    {
        AttributeList attrlist = transform.GetComponent<AttributeList>();


        m_Label = attrlist.m_lstGameObj[0].GetComponent<UILabel>();
        m_Sprite = attrlist.m_lstGameObj[1];

        m_EffectRoot = attrlist.m_lstGameObj[2];
        m_EffectPrefab = attrlist.m_lstGameObj[3];

        if (m_EffectObj == null)
        {
            m_EffectObj = NGUITools.AddChild(m_EffectRoot, m_EffectPrefab);
        }

        // The button order in the AttributeList fixes the handlers: close first, then the five
        // feature buttons in the order wired below.
        attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));

        attrlist.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickTiQin));
        attrlist.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickYuYue));
        attrlist.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickYaoQing));
        attrlist.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClickHunYan));
        attrlist.m_lstUIButton[5].onClick.Add(new EventDelegate(OnClickJiNian));
        Start();
    }

    public void Start()
    {
        m_Label.text = StrDictionary.GetClientDictionaryString(34603);
        // m_Sprite is only ever switched on here; nothing in this class hides it for married
        // players.
        if (!(GameManager.gameManager.PlayerDataPool.PartnerGuid > 0))
        {
            if (!m_Sprite.activeSelf)
            {
                m_Sprite.SetActive(true);
            }
        }

    }



    #region 按钮事件
    public void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioId.UI_BUTTON_CANCEL);
        UIManager.CloseUI(UIInfo.MarryMainUI);
    }

    public void OnClickTiQin()//携带礼金
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioId.UI_BUTTON_OK);
        UIManager.ShowUI(UIInfo.MarryConveyGiftMoney);
    }

    public void OnClickYuYue()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioId.UI_BUTTON_OK);
        //判断是否结婚了 是否有配偶了
        if (!(GameManager.gameManager.PlayerDataPool.PartnerGuid > 0))
        {
            MessageTipManager.ShowTips(34505);
        }
        else
        {


            //添加同步好友消息，要在打开邀约前先同步好友，不然拿不到好友网络是否连接的
            CG_SyncFriends friendsMsg = new CG_SyncFriends();
            NetworkSystem.Instance.SendMessage(friendsMsg);

            // OpenMark is set before the guild member request for the player's GuildId goes out,
            // and both requests are sent before MarryInviteUI opens.
            GameManager.gameManager.GuildManager.OpenMark = true;
            CG_GetAllGuildMembersData msg = new CG_GetAllGuildMembersData();
            msg.GuildId = GameManager.gameManager.PlayerDataPool.GuildId;
            NetworkSystem.Instance.SendMessage(msg);

          
            UIManager.ShowUI(UIInfo.MarryInviteUI);
        }
    }

    public void OnClickYaoQing()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioId.UI_BUTTON_OK);
        //判断是否结婚了 是否有配偶了
        if (!(GameManager.gameManager.PlayerDataPool.PartnerGuid > 0))
        {
            MessageTipManager.ShowTips(34506);
        }
        else
        {
            // A non-negative MyHunLiId opens the invitation list; a negative one shows the same
            // tip as having no partner.
            if (!(GameManager.gameManager.PlayerDataPool.MyHunLiId < 0))
            {
                UIManager.ShowUI(UIInfo.MarryInvitationListUI);
            }
            else
            {
                MessageTipManager.ShowTips(34506);
            }
        }
    }

    public void OnClickHunYan()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioId.UI_BUTTON_OK);
        //判断是否结婚了 是否有配偶了

        if (!(GameManager.gameManager.PlayerDataPool.PartnerGuid > 0))
        {
            MessageTipManager.ShowTips(34536);
        }
        else
        {
            // A set mission flag blocks the wedding stand UI with its own tip, and a null
            // MainPlayer returns without any tip.
            if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.MFID_2712562))
            {
                MessageTipManager.ShowTips(34538);
                return;
            }


            if (Singleton<ObjManager>.Instance.MainPlayer == null)
                return;
            // Only -1 counts as having no wedding here; the ShowUI callback fires
            // Event_XinHunDaJiPanelType with 1.
            if (GameManager.gameManager.PlayerDataPool.MyHunLiId != -1)
            {
                UIManager.ShowUI(UIInfo.MarryStandUI, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_XinHunDaJiPanelType, 1);
                });
            }
            else
            {
                MessageTipManager.ShowTips(34504);
            }
        }
    }

    public void OnClickJiNian()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioId.UI_BUTTON_OK);
        MessageTipManager.ShowTips(34507);
    }
    #endregion

}
