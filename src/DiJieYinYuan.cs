/*
 * Shows the player's and the partner's portraits with three fixed texts, and replays the panel's
 * tweens from the start on Awake. The action button asks the server for friends and guild members,
 * opens the YuanFenMap view and closes this panel. Event_ShowYinYuanPanelBtn shows or hides the
 * two lower buttons together. Both the close button and the second button only close the panel.
 */
using Games;
using UnityEngine;
using Shark;


public class DiJieYinYuan : ComponentBase
{
    public UISprite m_Sprite_1;
    public UISprite m_Sprite_2;

    public UILabel m_Label_1;
    public UILabel m_Label_2;
    public UILabel m_Label_3;
    
    private UIButton m_Btn1;
    private UIButton m_Btn2;

    /// <summary>
    /// Every TweenAlpha and TweenScale under the panel is reset and replayed, so the opening
    /// animation starts over each time Awake runs. Awake then calls OnEnable and Start itself.
    /// </summary>
    public override void Awake()
    {
        AttributeList tAttrList = transform.GetComponent<AttributeList>();
        m_Sprite_1 = tAttrList.m_lstGameObj[0].GetComponent<UISprite>();
        m_Sprite_2 = tAttrList.m_lstGameObj[1].GetComponent<UISprite>();

        m_Label_1 = tAttrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_Label_2 = tAttrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_Label_3 = tAttrList.m_lstGameObj[4].GetComponent<UILabel>();
        tAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));

        m_Btn1 = tAttrList.m_lstUIButton[1];
        tAttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickClose));
        m_Btn2 = tAttrList.m_lstUIButton[2];
        tAttrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickBtn));

        TweenAlpha[] alpha = this.gameObject.GetComponentsInChildren<TweenAlpha>();
        TweenScale[] scale = this.gameObject.GetComponentsInChildren<TweenScale>();

        for (int i = 0; i < alpha.Length; ++i)
        {
            alpha[i].ResetToBeginning();
            alpha[i].PlayForward();
        }
        for (int i = 0; i < scale.Length; ++i)
        {
            scale[i].ResetToBeginning();
            scale[i].PlayForward();
        }

        OnEnable();
        Start();
    }

    public void Start()
    {
        InitPanel();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowYinYuanPanelBtn, ShowBtn);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowYinYuanPanelBtn, ShowBtn);
    }

    /// <summary>
    /// The two buttons are toggled as a pair. The close button at list position 0 is not affected.
    /// </summary>
    void ShowBtn(bool bShow)
    {
        m_Btn1.gameObject.SetActive(bShow);
        m_Btn2.gameObject.SetActive(bShow);
    }

    void InitPanel()
    {
        InitLabelInfo();

        string temp1 = string.Empty;
        string temp2 = string.Empty;

        // The suffixes follow the player's sex, and the branch below places the player in
        // whichever sprite gets the matching suffix. As a result, m_Sprite_1 always ends in "01"
        // and m_Sprite_2 in "02".
        if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1)
        {
            temp1 = "01";
            temp2 = "02";
        }
        else
        {
            temp1 = "02";
            temp2 = "01";
        }

        if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1)
        {
            // The school value is rounded down to a multiple of 10, in the same way as
            // GetParnetMenPai. For example, MenPai 23 with Sex 1 gives "touxiang_icon_20_01" in
            // m_Sprite_1.
            m_Sprite_1.spriteName = string.Format("touxiang_icon_{0}_{1}", (GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10) * 10, temp1);
            int nMenPai = GameManager.gameManager.MarryManager.GetParnetMenPai();

            // When the partner school comes back as -1, the partner sprite keeps the name it
            // already had.
            if (nMenPai != -1)
                m_Sprite_2.spriteName = string.Format("touxiang_icon_{0}_{1}", nMenPai, temp2);
        }
        else
        {
            m_Sprite_2.spriteName = string.Format("touxiang_icon_{0}_{1}", (GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10) * 10, temp1);
            int nMenPai = GameManager.gameManager.MarryManager.GetParnetMenPai();

            if (nMenPai != -1)
                m_Sprite_1.spriteName = string.Format("touxiang_icon_{0}_{1}", nMenPai, temp2);
        }
    }

    void InitLabelInfo()
    {
        m_Label_1.text = StrDictionary.GetClientDictionaryString(34545);
        m_Label_2.text = StrDictionary.GetClientDictionaryString(34546);
        m_Label_3.text = StrDictionary.GetClientDictionaryString(34547);
    }

    public void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundTable.eType.COMMON_BUTTON_CLICK);
        UIManager.CloseUI(UIInfo.DiJieYinYuanPanel);
    }

    public void OnClickBtn()
    {
        // Friends are synced and guild members are requested for the player's own GuildId before
        // the map opens.
        CG_SyncFriends tMsg1 = new CG_SyncFriends();
        NetworkSystem.Instance.SendMessage(tMsg1);

        GameManager.gameManager.GuildManager.OpenMark = true;

        CG_GetAllGuildMembersData tMsg2 = new CG_GetAllGuildMembersData();
        tMsg2.GuildId = GameManager.gameManager.PlayerDataPool.GuildId;
        NetworkSystem.Instance.SendMessage(tMsg2);
        
        UIManager.ShowUI(UIInfo.YuanFenMap);

        // The panel closes itself through OnClickClose, which also plays the click sound.
        OnClickClose();
    }
}
