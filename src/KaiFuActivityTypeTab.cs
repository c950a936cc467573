/// <summary>
/// Drives one activity tab in a tab strip: Awake pulls its background objects, lock, red-point and
/// new markers, two labels and a state sprite from the attribute list by fixed index, and Init must
/// run after that to bind the tab to a type. Init reads the shared player activity data and the
/// function table to set the state sprite, tab name, lock marker and new icon, then shows the
/// unselected background. Afterwards the owner calls UpdateShowActiveBg with the selected type id,
/// refreshes or hides the red point, and calls ShowNewIcon to clear the mission tab's new marker on
/// the server and locally.
/// </summary>
public class KaiFuActivityTypeTab : ComponentBase
{
    #region 外部引用
    /// <summary>
    /// Unselected and selected backgrounds; UpdateShowActiveBg keeps exactly one of them active.
    /// </summary>
    UnityEngine.GameObject m_GrayBg;
    UnityEngine.GameObject m_ActiveBg;

    UnityEngine.GameObject m_IsLock;
    UnityEngine.GameObject m_RedPoint;
    UnityEngine.GameObject m_NewIcon;

    UILabel m_GrayLabel;
    UILabel m_ActiveLabel;
    UISprite m_TimeState;
    #endregion
    /// <summary>
    /// Activity type as the int value of eKaiFuTabType; set by Init and used for every data query
    /// and the selection comparison.
    /// </summary>
    int m_Type;
    /// <summary>
    /// Read from the shared player data pool on each access, so every call sees the current
    /// activity state.
    /// </summary>
    KaiFuActivityData KaiFuActivityData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.KaiFuActivityData;
        }
    }

    public override void Awake()
    {
        InitAttr();
    }
    void InitAttr()
    {
        // Fixed indices: the list needs at least five game objects, two labels and one sprite, or
        // these reads go out of range.
        var list = GetAttrList();

        m_GrayBg = list.m_lstGameObj[0];
        m_ActiveBg = list.m_lstGameObj[1];
        m_IsLock = list.m_lstGameObj[2];

        m_RedPoint = list.m_lstGameObj[3];
        m_NewIcon = list.m_lstGameObj[4];

        m_GrayLabel = list.m_lstLabel[0];
        m_ActiveLabel = list.m_lstLabel[1];

        m_TimeState = list.m_lstSprite[0];
    }


    public void Init(int type)
    {
        m_Type = type;
        // 活动状态
        int stage = KaiFuActivityData.GetSortActivityTagStage(m_Type);
        // GetStateName returns an empty string for any stage other than the three it maps.
        UIManager.SetSprite(m_TimeState, GetStateName(stage));
        // Tab名称
        string tabName = GetTabName();
        UIManager.SetLabel(m_GrayLabel, tabName);
        // Both labels get the same text so the name stays visible whichever background is shown.
        UIManager.SetLabel(m_ActiveLabel, tabName);
        bool isLock = KaiFuActivityData.IsLock(m_Type);
        m_IsLock.SetActive(isLock);
        m_NewIcon.SetActive(false);
        if (m_Type == (int)eKaiFuTabType.ReBate)
        {
            m_NewIcon.SetActive(false);
        }
        else if (m_Type == (int)eKaiFuTabType.Mission)
        {
            // For the mission tab the new icon appears only if the table row exists, MFId is
            // between 400 and 799 inclusive, IsShowNewIcon is set and that mission flag is set;
            // for example MFId 500 with the flag set shows it, while MFId 800 hides it.
            Shark.Tab_FunctionBase tab_Fun = Shark.DataInstance<Shark.Tab_FunctionBase>.Instance.GetDataById((int)EFunType.KaiFu_Mission);
            if (tab_Fun != null)
            {
                if (tab_Fun.MFId >= 400 && tab_Fun.MFId <= 799)
                {
                    if (tab_Fun.IsShowNewIcon)
                    {
                        var isNew = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((Shark.EMissionFlagId)tab_Fun.MFId);
                        m_NewIcon.SetActive(isNew);
                    }
                    else
                    {
                        m_NewIcon.SetActive(false);
                    }
                }
                else
                {
                    m_NewIcon.SetActive(false);
                }
            }
        }
        else
        {
            // A locked tab that does not open tomorrow shows "？？？" on the gray label only; the
            // active label keeps the real name.
            if (isLock)
            {
                // 是否是明天开启
                bool isTomorrow = KaiFuActivityData.IsTomorrowDayOpen(m_Type);
                if (!isTomorrow)
                {
                    UIManager.SetLabel(m_GrayLabel, "？？？");
                }
            }
            m_NewIcon.SetActive(false);
        }
        // 背景
        UpdateShowActiveBg(-1);
    }
    public void ShowNewIcon()
    {
        // Only a mission tab whose icon is currently visible does anything here.
        if (m_Type != (int)eKaiFuTabType.Mission)
            return;
        if (m_NewIcon.activeSelf)
        {
            Shark.Tab_FunctionBase tab_Fun = Shark.DataInstance<Shark.Tab_FunctionBase>.Instance.GetDataById((int)EFunType.KaiFu_Mission);
            if (tab_Fun == null)
                return;

            if (tab_Fun.MFId >= 400 && tab_Fun.MFId <= 799)
            {
                if (tab_Fun.IsShowNewIcon)
                {
                    var isNew = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((Shark.EMissionFlagId)tab_Fun.MFId);
                    // The cancel request is sent only when the flag is still set, carrying the
                    // same MFId checked above.
                    if (isNew)
                    {
                        Shark.CG_CancelNewIcon_Ask msg = new Shark.CG_CancelNewIcon_Ask();
                        msg.MFId = tab_Fun.MFId;
                        Shark.NetworkSystem.Instance.SendMessage(msg);
                    }
                }
            }
            // The icon is hidden locally whether or not a request was sent, including when MFId is
            // outside 400 to 799.
            m_NewIcon.SetActive(false);
        }
    }

    /// <summary>
    /// 更新是否显示选中背景
    /// </summary>
    public void UpdateShowActiveBg(int selectId)
    {
        m_GrayBg.SetActive(selectId != m_Type);
        m_ActiveBg.SetActive(selectId == m_Type);
    }
    /// <summary>
    /// 显示红点
    /// </summary>
    public void UpdateShowRedPoint()
    {
        // The red point is recomputed from the activity data each time; CloseRedPoint only hides
        // it, so the next update can show it again.
        bool isRed = KaiFuActivityData.CheckTabRedPoint(m_Type);
        m_RedPoint.SetActive(isRed);
    }
    public void CloseRedPoint()
    {
        m_RedPoint.SetActive(false);
    }




    #region 帮助方法
    /// <summary>
    /// 图片名称
    /// </summary>
    string GetStateName(int stage)
    {
        string stateId = "";
        if (stage == (int)eActivityStage.InActivity)
        {
            stateId = "1_public_CommonPic15";
        }
        else if (stage == (int)eActivityStage.InNextTime)
        {
            stateId = "1_public_CommonPic16";
        }
        else if (stage == (int)eActivityStage.InRebate)
        {
            stateId = "1_public_CommonPic17";
        }
        return stateId;
    }
    /// <summary>
    /// labelText
    /// </summary>
    string GetTabName()
    {
        string des = "";

        // Types missing from this switch get an empty name; DailyOfferTime and GuildOfferTime both
        // use dictionary id 13008 and so show the same text.
        switch (m_Type)
        {
            case (int)eKaiFuTabType.QianDao: // 每日签到
                des = StrDictionary.GetClientDictionaryString(30001205, new object[] { });
                break;
            case (int)eKaiFuTabType.YanJiFuLi: // 严吉福利 
                des = StrDictionary.GetClientDictionaryString(13003, new object[] { });
                break;
            case (int)eKaiFuTabType.ChongJi: // 充值狂返 
                des = StrDictionary.GetClientDictionaryString(13005, new object[] { });
                break;
            case (int)eKaiFuTabType.DailyBoon: // 每日超值礼包
                des = StrDictionary.GetClientDictionaryString(13007, new object[] { });
                break;
            case (int)eKaiFuTabType.DailyOfferTime: // 每日钜惠礼包
                des = StrDictionary.GetClientDictionaryString(13008, new object[] { });
                break;
            case (int)eKaiFuTabType.IntegralBoon: // 充值积分礼包
                des = StrDictionary.GetClientDictionaryString(13012, new object[] { });
                break;
            case (int)eKaiFuTabType.LimitBoon: // 限时折扣礼包
                des = StrDictionary.GetClientDictionaryString(13004, new object[] { });
                break;
            case (int)eKaiFuTabType.LimitOffer: // 赛季限时活动
                des = StrDictionary.GetClientDictionaryString(13009, new object[] { });
                break;
            case (int)eKaiFuTabType.LimitOfferModel: // 模型限时购
                des = StrDictionary.GetClientDictionaryString(13010, new object[] { });
                break;
            case (int)eKaiFuTabType.LimitBoonGift: // 限时抽奖
                des = StrDictionary.GetClientDictionaryString(13011, new object[] { });
                break;
            case (int)eKaiFuTabType.GuildOfferTime: // 骑士团钜惠
                des = StrDictionary.GetClientDictionaryString(13008, new object[] { });
                break;
            case (int)eKaiFuTabType.ReBate: // 开服返利
                des = StrDictionary.GetClientDictionaryString(30001204, new object[] { });
                break;
        }
        return des;
    }
    #endregion
}
