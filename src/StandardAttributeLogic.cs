/*
 * Fills the main player's attribute page from player data: name, level, guild, experience, combat
 * stats and school, plus a world-level popup. Awake fetches an AttributeList and InitInspector
 * reads its label, object and sprite lists by fixed index. Start then writes every label through
 * SetLabel, which maps list position to StandardLabelType, and sets the experience slider. The
 * world-level popup is loaded on the first button click; its callback parents it under
 * AtrBagPanel, binds its buttons and shows it, and later clicks reuse it. UpdateServerLevel
 * rebuilds the world-level and bonus strings each time the popup is shown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Shark;
using UnityEngine;

public class StandardAttributeLogic : ComponentBase
{
    /// <summary>
    /// Values start at 1 and follow the order of mAttributeLst.m_lstLabel, because SetLabelNum
    /// casts list index i to i + 1. Reordering members or labels pairs a label with the wrong data.
    /// </summary>
    private enum StandardLabelType
    {
        PlayerName = 1,
        LevelNum ,
        GuildName ,
        CurrExp,
        ExpLmt,
        HPNum,
        ATK ,
        DEF ,
        CritNum ,
        HitNum ,
        DodgeNum,
        Menpai,
    }

    private UILabel playerName;

    private UILabel levelNum;

    private UILabel guildName;

    private UILabel currExp;
    private UILabel expLmt;
    private UISlider expSlider;

    private UILabel hpNum;
    private GameObject hpNumObj;

    private UILabel atk;
    private UILabel atkLabel;
    private GameObject atkObj;

    private UILabel def;
    private GameObject defObj;

    private UILabel critNum;
    private GameObject critNumObj;

    private UILabel hitNum;
    private GameObject hitNumObj;

    private UILabel dodgeNum;
    private GameObject dodgeNumObj;

    private UILabel playerMenpai;
    /// <summary>
    /// Source of every widget reference below. It stays null when GetAttrList finds nothing, and
    /// then none of the other widget fields are bound.
    /// </summary>
    private AttributeList mAttributeLst = null;

    private GameObject m_worldLevelInfoPanel;
    private GameObject m_worldLevelInfoPanelPrefab;
    string m_worldLevelLabelString = "";
    string m_expPercentLabelSting = "";
    private UILabel m_worldLevelLabel;
    private UILabel m_expPercentLabel;

    private UILabel m_worldTips1Label;
    private UILabel m_worldTips2Label;
    private UILabel m_worldTips3Label;

  
    private UISlider slider;
    private UISprite m_ChaoFanIcon;
    private UISprite m_telvarelJieSprite;
    private GameObject EquipExp;
    private UISprite expBg;
    /// <summary>
    /// Indexed by school value / 10 - 1 in SetLabel, so the four entries cover school values 10,
    /// 20, 30 and 40.
    /// </summary>
    string[] m_professionIcons = new string[]{"New_team_profession_01", "New_team_profession_02","New_team_profession_03", "New_team_profession_04"};
    private UISprite m_MenPaiIcon;
    private GameObject AtrBagPanel;
    /// <summary>
    /// Holds the UI ids already attached. The world-level callback checks it so that a second load
    /// of panel 611 is recycled instead of attached twice.
    /// </summary>
    private List<int> m_AlreadyLoadElement;
    private string m_worldLevelTitleName;
    private GameObject effect;

    private string m_Wu;
    /// <summary>
    /// Binds fields to fixed positions in the AttributeList's label, object and sprite lists, so
    /// those positions must not change. m_Wu is read here because SetLabel uses it as the
    /// guild-name fallback.
    /// </summary>
    private void InitInspector()
    {
        m_Wu = StrDictionary.GetClientDictionaryString(1662020);
        playerName = mAttributeLst.m_lstLabel[0];

        levelNum = mAttributeLst.m_lstLabel[1];

        guildName = mAttributeLst.m_lstLabel[2];

        currExp = mAttributeLst.m_lstLabel[3];

        expLmt = mAttributeLst.m_lstLabel[4];

        hpNum = mAttributeLst.m_lstLabel[5];

        atk = mAttributeLst.m_lstLabel[6];

        def = mAttributeLst.m_lstLabel[7];

        critNum = mAttributeLst.m_lstLabel[8];

        hitNum = mAttributeLst.m_lstLabel[9];

        dodgeNum = mAttributeLst.m_lstLabel[10];

        playerMenpai = mAttributeLst.m_lstLabel[11];
        slider = mAttributeLst.m_lstGameObj[0].GetComponent<UISlider>();

        atkLabel = mAttributeLst.m_lstGameObj[14].GetComponent<UILabel>();
        hpNumObj = mAttributeLst.m_lstGameObj[7];
        atkObj = mAttributeLst.m_lstGameObj[8];
        defObj = mAttributeLst.m_lstGameObj[9];
        critNumObj = mAttributeLst.m_lstGameObj[10];
        hitNumObj = mAttributeLst.m_lstGameObj[11];
        dodgeNumObj = mAttributeLst.m_lstGameObj[12];
        EquipExp = mAttributeLst.m_lstGameObj[13];
        effect = mAttributeLst.m_lstGameObj[15];
        m_ChaoFanIcon = mAttributeLst.m_lstSprite[0];
        m_telvarelJieSprite = mAttributeLst.m_lstSprite[1];
        expBg = mAttributeLst.m_lstSprite[2];
        m_MenPaiIcon = mAttributeLst.m_lstSprite[3];


        // 绑定事件
        UIEventListener.Get(mAttributeLst.m_lstGameObj[16]).onClick = OnChangeNameBtnClick;
        UIEventListener.Get(mAttributeLst.m_lstGameObj[17]).onClick = ShowWorldLevelInfoBtnOnClick;

        AtrBagPanel = mAttributeLst.m_lstGameObj[19];
        m_worldLevelTitleName = StrDictionary.GetClientDictionaryString(2010122);
    }

    public override void Awake()
    {
        // The list is created before the null check so that OnDestroy can clear it even when the
        // attribute list is missing.
        mAttributeLst = GetAttrList();
        m_AlreadyLoadElement = new List<int>();

        if (mAttributeLst == null)
        {
            LogModule.ErrorLog("faild to get attribute list:" + gameObject.name);
        }
        else
        {
            InitInspector();
            // Hidden up front; the LevelNum case in SetLabel is the only place that turns it back
            // on.
            m_ChaoFanIcon.gameObject.SetActive(false);
            // Start and OnEnable are called directly here, after InitInspector, because they read
            // the fields it binds.
            Start();
            OnEnable();
        }
    }

    void Start()
    {
        SetLabelNum();
        // The experience cap comes from Tab_LevelExp row 10000 + level; for example, level 45
        // reads row 10045. ExpLmt in SetLabel reads the same row.
        SetExpSlider(GameManager.gameManager.PlayerDataPool.AttrData.CurExp,
           Shark.DataInstance<Shark.Tab_LevelExp>.Instance.GetDataById(10000 + GameManager.gameManager.PlayerDataPool.AttrData.Level).Exp);
    }

    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }

    public override void OnDestroy()
    {   
        m_AlreadyLoadElement.Clear();
        OnDisable();
    }

    /// <summary>
    /// Walks every label in list order. With 12 labels, index 0 becomes PlayerName and index 11
    /// becomes Menpai. Any extra label gets an undefined type, falls to the default case, is logged
    /// and ends up with empty text.
    /// </summary>
    void SetLabelNum()
    {
        for (int i = 0; i < mAttributeLst.m_lstLabel.Count; i++)
        {
            SetLabel(mAttributeLst.m_lstLabel[i], (StandardLabelType)(i + 1));
        }
    }

    /// <summary>
    /// Returns without change when the sprite slot is empty. Otherwise it makes the sprite active
    /// and picks its name from the realm level as an int.
    /// </summary>
    public void UpdateTelvarelJie(Shark.eBigLevel RealmLevel = Shark.eBigLevel.Level1)
    {
        if (m_telvarelJieSprite == null)
        {
            return;
        }
        if (!m_telvarelJieSprite.gameObject.activeSelf)
            m_telvarelJieSprite.gameObject.SetActive(true);
        m_telvarelJieSprite.spriteName = UITool.GetTelvarelJieSprite((int)RealmLevel);
    }

    /// <summary>
    /// Builds the text for one label from the player's current data. For combat stats it also
    /// attaches a PropertyIntroItem to the matching row object. An empty result is logged but is
    /// still written to the label.
    /// </summary>
    void SetLabel(UILabel lbl, StandardLabelType type)
    {
        string resultStr = string.Empty;
        RoleAttrData data = GameManager.gameManager.PlayerDataPool.AttrData;

        switch (type)
        {
            case StandardLabelType.PlayerName:
                resultStr = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
                RealmData realm = GameManager.gameManager.PlayerDataPool.RealmData;
                // The realm sprite is refreshed together with the name label, so it is updated
                // whenever this label is set.
                UpdateTelvarelJie(realm.BigLevel);
                break;
            case StandardLabelType.LevelNum:
                int TempLevel = data.Level;
                int AdjustLevel = 350;
                // Levels above 350 show only the excess, turn on the ChaoFan icon and move the
                // label to x = 70; for example, level 360 shows 10. Levels up to 350 are shown as
                // they are, at x = 38.
                if (data.Level > AdjustLevel)
                {
                    TempLevel = data.Level - AdjustLevel;
                    m_ChaoFanIcon.gameObject.SetActive(true);
                    lbl.transform.localPosition = new Vector3(70,-1 , 0);
                }
                else
                {
                    lbl.transform.localPosition = new Vector3(38, -1, 0);
                }
                resultStr = string.Format("{0}", TempLevel);
                break;
            case StandardLabelType.Menpai:
                int menpai = Singleton<ObjManager>.Instance.MainPlayer.MenPai;
                // The Tab_ChangeJobBase row id is the player's ChangeJobLevel plus the school
                // value.
                int Id = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.ChangeJobLevel + menpai;
                Tab_ChangeJobBase data1 = Shark.DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(Id);
                resultStr = data1.MenPaiName;

                // School 10 picks icon 0, 20 picks 1, 30 picks 2 and 40 picks 3.
                m_MenPaiIcon.spriteName = m_professionIcons[menpai / 10 - 1];
                break;
            case StandardLabelType.GuildName:
                //帮会名字

                string guildName = GameManager.gameManager.PlayerDataPool.GuildName;

                // A null or empty guild name falls back to the dictionary string read into m_Wu.
                resultStr = guildName == null || guildName.Equals("")
                    ? m_Wu
                    : guildName;
                break;
            case StandardLabelType.CurrExp:
                resultStr = Utils.GetExpString(data.CurExp);
                break;
            case StandardLabelType.ExpLmt:
                resultStr = Utils.GetExpString(Shark.DataInstance<Shark.Tab_LevelExp>.Instance.GetDataById(10000 + data.Level).Exp); ;
                break;
            case StandardLabelType.HPNum:
                resultStr = UIManager.GetAttrValueTxt(data.MaxHP, EPropertyType.HpMax);
                SetPropertyIntroInfo(EPropertyType.HpMax, hpNumObj, false);
                break;
            case StandardLabelType.ATK:
                // Schools 10 and 30 are labelled and described as PmAttack, and 20 and 40 as
                // MmAttack; all four read data.PMAttack. Any other school leaves resultStr empty,
                // which is logged below.
                switch (Singleton<ObjManager>.GetInstance().MainPlayer.MenPai)
                {
                    case 10:
                        atkLabel.text = UIManager.GetAttrNameById(1) + "：";
                        resultStr = UIManager.GetAttrValueTxt(data.PMAttack, EPropertyType.PmAttack); ;
                        SetPropertyIntroInfo(EPropertyType.PmAttack, atkObj, false);
                        break;
                    case 20:
                        atkLabel.text = UIManager.GetAttrNameById(2) + "：";
                        resultStr = UIManager.GetAttrValueTxt(data.PMAttack, EPropertyType.MmAttack); ;
                        SetPropertyIntroInfo(EPropertyType.MmAttack, atkObj, false);
                        break;
                    case 30:
                        atkLabel.text = UIManager.GetAttrNameById(1) + "：";
                        resultStr = UIManager.GetAttrValueTxt(data.PMAttack, EPropertyType.PmAttack); ;
                        SetPropertyIntroInfo(EPropertyType.PmAttack, atkObj, false);
                        break;
                    case 40:
                        atkLabel.text = UIManager.GetAttrNameById(2) + "：";
                        resultStr = UIManager.GetAttrValueTxt(data.PMAttack, EPropertyType.MmAttack); ;
                        SetPropertyIntroInfo(EPropertyType.MmAttack, atkObj, false);
                        break;
                }
                break;
            case StandardLabelType.DEF:
                resultStr = UIManager.GetAttrValueTxt(data.PMDefence, EPropertyType.PmDefense);
                SetPropertyIntroInfo(EPropertyType.PmDefense, defObj, false);
                break;
            case StandardLabelType.CritNum:
                resultStr = UIManager.GetAttrValueTxt(data.Critical, EPropertyType.Crit);
                SetPropertyIntroInfo(EPropertyType.Crit, critNumObj, false);
                break;
            case StandardLabelType.HitNum:
                resultStr = UIManager.GetAttrValueTxt(data.Hit, EPropertyType.Hit);
                SetPropertyIntroInfo(EPropertyType.Hit, hitNumObj, false);
                break;
            case StandardLabelType.DodgeNum:
                resultStr = UIManager.GetAttrValueTxt(data.Miss, EPropertyType.Dodge);
                SetPropertyIntroInfo(EPropertyType.Dodge, dodgeNumObj, false);
                break;
            default:
                break;

        }
        // The log fires on an empty result, but the label is still overwritten below.
        if (string.IsNullOrEmpty(resultStr))
            LogModule.ErrorLog("拿不到人物屬性，請檢查代碼,StandardAttributeLogic.cs:" + type.ToString());

        lbl.text = resultStr;

        // After the plain assignment above, the level number is wrapped in a dictionary format
        // string.
        if (type == StandardLabelType.LevelNum)
        {
            lbl.text = StrDictionary.GetClientDictionaryString(1672035,resultStr);
        }
    }

    /// <summary>
    /// Sets the slider to the share of the level cap already earned; for example, 300 of 1200 gives
    /// 0.25. A 0 / 0 division yields NaN, which is shown as 0.
    /// </summary>
    private void SetExpSlider(long nowExp, long expLmt)
    {
        float value = (float)nowExp / (float)expLmt;
        if (float.IsNaN(value))
            value = 0;
        slider.value = value;
    }

    /// <summary>
    /// Places the effect along the experience bar at x = minWidth + (width - minWidth) × progress.
    /// For example, minWidth 20, width 220 and value 0.5 give x = 120.
    /// </summary>
    public void OnProgressBarValueChange()
    {
        Vector3 newV = new Vector3(expBg.minWidth + (expBg.width - expBg.minWidth) * EquipExp.GetComponent<UIProgressBar>().value, 0f, 0f);
        effect.transform.localPosition = newV;
    }

    //加载世界等级界面回调
    public void LoadWorldLevelInfoPanelOverBackCall(GameObject resItem, object param1)
    {
        // Key stored in m_AlreadyLoadElement to mark this panel as attached.
        const int ui_id = 611;
        // already loaded
        if (m_AlreadyLoadElement.Contains(ui_id) || AtrBagPanel == null)
        {
            // Reached for a duplicate load or a missing parent panel; the loaded object is handed
            // back to ABManager instead of being kept.
            GameManager.gameManager.ABManager.Recycle(resItem);
            return;
        }
        m_AlreadyLoadElement.Add(ui_id);
        m_worldLevelInfoPanel = resItem;
        Transform tf = m_worldLevelInfoPanel.transform;
        // Parented under AtrBagPanel with position, scale and rotation reset so that it sits at
        // the parent's origin.
        tf.parent = AtrBagPanel.transform;
        tf.localPosition = Vector3.zero;
        tf.localScale = UnityEngine.Vector3.one;
        tf.localRotation = UnityEngine.Quaternion.identity;
        InitWorldLevelInfo();
       
    }

    //世界等级界面显示
    public void ShowWorldLevelInfoShow()
    {
        UIAnimationUtil.AddPopUIAnimation(UIAnimationUtil.UIType.UI, m_worldLevelInfoPanel);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The strings are rebuilt before being copied so that the popup shows the current server
        // level and bonus.
        UpdateServerLevel();
        m_worldLevelLabel.text = m_worldLevelLabelString;
        m_expPercentLabel.text = m_expPercentLabelSting;
    }

    //初始化世界等级界面
    private void InitWorldLevelInfo()
    {
        // Find returns null for a path that is not present, so renaming any of these children
        // breaks this setup.
        m_worldLevelLabel = m_worldLevelInfoPanel.transform.Find("MessageBg/Tips3/Label").GetComponent<UILabel>();

        m_expPercentLabel = m_worldLevelInfoPanel.transform.Find("MessageBg/Tips4/Label").GetComponent<UILabel>();

        m_worldTips1Label = m_worldLevelInfoPanel.transform.Find("MessageBg/Tips1").GetComponent<UILabel>();
        m_worldTips1Label.text = StrDictionary.GetClientDictionaryString(7019);

        m_worldTips2Label = m_worldLevelInfoPanel.transform.Find("MessageBg/Tips2").GetComponent<UILabel>();
        m_worldTips2Label.text = StrDictionary.GetClientDictionaryString(7020);

        m_worldTips3Label = m_worldLevelInfoPanel.transform.Find("MessageBg/Tips4/Label/ServerLevelTip").GetComponent<UILabel>();

        m_worldLevelInfoPanel.transform.Find("UICommonTitle4/Name").GetComponent<UILabel>().text = m_worldLevelTitleName;

        // The close icon and the confirm button share one handler.
        UIEventListener.Get(m_worldLevelInfoPanel.transform.Find("UICommonTitle4/Close").gameObject).onClick = WorldLevelInfoCloseBtnOnClick;
        UIEventListener.Get(m_worldLevelInfoPanel.transform.Find("ConfirmBtn").gameObject).onClick = WorldLevelInfoCloseBtnOnClick;
        // Shows the popup right after setup, so the click that triggered the load also displays
        // it.
        ShowWorldLevelInfoShow();
    }


    public void ShowWorldLevelInfoBtnOnClick(GameObject go)
    {
        // The first click loads the sub-panel and its callback shows it; later clicks reuse the
        // stored panel.
        if (m_worldLevelInfoPanel == null)
        {
            UIManager.LoadUISubPanel(UIInfo.ChangeJob6Tip, LoadWorldLevelInfoPanelOverBackCall);
            return;
        }
        ShowWorldLevelInfoShow();
    }


    public void WorldLevelInfoCloseBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        // Starts the close animation with OnTweenDisappearOver as its end callback, and also
        // deactivates the panel straight away.
        UIAnimationUtil.CommonCloseUI(m_worldLevelInfoPanel, OnTweenDisappearOver, null, false);
        m_worldLevelInfoPanel.SetActive(false);
    }


    public void OnChangeNameBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        UIManager.ShowUI(UIInfo.TipChangeName);

        UIManager.AddCacheUIInfo(10);
    }

    public void OnTweenDisappearOver()
    {
        m_worldLevelInfoPanel.SetActive(false);
    }

    private void SetPropertyIntroInfo(EPropertyType id, GameObject obj, bool isOtherPlayer)
    {
        // Looks up the intro row by the property's enum value. Without a row, the object gets no
        // PropertyIntroItem; isOtherPlayer is passed through to Init.
        Tab_PropertyIntro intro = Shark.DataInstance<Tab_PropertyIntro>.Instance.GetDataById((int)id);
        if (intro != null)
        {
            PropertyIntroItem info = this.CheckAndAddComp<PropertyIntroItem>(obj);
            info.Init(intro, isOtherPlayer);
        }
    }

    public void UpdateServerLevel()
    {
        int curServerLevel = GameManager.gameManager.PlayerDataPool.ServerLevel;
        int curPlayerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        // Shown as the server level followed by Utils.Ji.
        m_worldLevelLabelString = new StringBuilder().Append(curServerLevel).Append(Utils.Ji).ToString();

        int extraExpRateValue = 0;

        // The bonus is only queried when the server level is at least 150 and the player level is
        // at least 110. Otherwise it stays 0 and shows as 0%.
        if (curServerLevel >= 150 && curPlayerLevel >= 110)
        {
            GameManager.gameManager.PlayerDataPool.GetExtraExpRate(curPlayerLevel, ref extraExpRateValue);
        }
        // Integer division by 100 drops the remainder; for example, 2550 shows as 25%.
        m_expPercentLabelSting = new StringBuilder().Append(extraExpRateValue / 100).Append("%").ToString();

        // Below level 110 the tip shows the rate that level 110 would get, but only when that rate
        // is above 0. If it is 0, the tip keeps its previous state. From level 110 up, the tip is
        // hidden.
        if (curPlayerLevel < 110)
        {
            int extraExpRateMaxValue = 0;
            GameManager.gameManager.PlayerDataPool.GetExtraExpRate(110, ref extraExpRateMaxValue);

            if (extraExpRateMaxValue > 0)
            {
                if (m_worldTips3Label != null)
                    m_worldTips3Label.gameObject.SetActive(true);
                UIManager.SetLabel(m_worldTips3Label, StrDictionary.GetClientDictionaryString(7021, extraExpRateMaxValue / 100));
            }
        }
        else
        {
            if (m_worldTips3Label != null)
                m_worldTips3Label.gameObject.SetActive(false);
        }
    }

}
