/*
 * A panel with two experience-recovery options, one from missions and one from monsters, where
 * only the mission option can be claimed here. Awake binds widgets and buttons, hides the status
 * objects and sends a request to the server. UpdatePanelData, run on Event_GetFindExpBallData,
 * reads the data from the player data pool, fills the labels and keeps the data in m_Data.
 * FindMissionExp uses that kept data to check the cost against money, then either opens a
 * confirmation or sends the claim request. The monster button routes to the VIP panel instead.
 */
using UnityEngine;

public class FindExpBallPanel : ComponentBase
{

    private Shark.SMDExpGlobe m_Data;
    private UILabel m_MissionDesc;
    private UILabel m_MonsterDesc;
    private UILabel m_MissionExpNum;
    private UILabel m_MonsterExpNum;
    private UILabel m_MissionCostMoney;
    private UIButton m_MissionBtn;
    private UIButton m_MonsterBtn;
    private GameObject m_MissionFlag;
    private GameObject m_MonsterFlag;
    private GameObject m_MissionCanFind;
    private GameObject m_MonsterCanFind;
    
    public override void Awake()
    {
        // Fixed slot layout: labels 0 to 4 are mission text, monster text, mission exp, monster
        // exp and mission cost. Objects 0 to 3 are the two flags and the two can-find markers, and
        // buttons 0, 1 and 2 are mission, monster and close.
        AttributeList mBtnAttribute = GetAttrList();
        m_MissionDesc = mBtnAttribute.m_lstLabel[0];
        m_MonsterDesc = mBtnAttribute.m_lstLabel[1];
        m_MissionExpNum = mBtnAttribute.m_lstLabel[2];
        m_MonsterExpNum = mBtnAttribute.m_lstLabel[3];

        m_MissionCostMoney = mBtnAttribute.m_lstLabel[4];

        m_MissionFlag = mBtnAttribute.m_lstGameObj[0];
        m_MonsterFlag = mBtnAttribute.m_lstGameObj[1];
        m_MissionCanFind = mBtnAttribute.m_lstGameObj[2];
        m_MonsterCanFind = mBtnAttribute.m_lstGameObj[3];
        m_MissionBtn = mBtnAttribute.m_lstUIButton[0];
        m_MonsterBtn = mBtnAttribute.m_lstUIButton[1];

        m_MissionBtn.onClick.Add(new EventDelegate(FindMissionExp));

        m_MonsterBtn.onClick.Add(new EventDelegate(GoToVipPanel));
        mBtnAttribute.m_lstUIButton[2].onClick.Add(new EventDelegate(ClosePanel));
        m_MissionFlag.SetActive(false);
        m_MonsterFlag.SetActive(false);
        m_MissionCanFind.SetActive(false);
        m_MonsterCanFind.SetActive(false);

        // The data listener is registered before the request goes out, so the refresh event that
        // follows has a handler.
        OnEnable();
        Shark.CG_GetMissionAndMonsterExp NetMessage = new Shark.CG_GetMissionAndMonsterExp();
        Shark.NetworkSystem.Instance.SendMessage(NetMessage);
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_GetFindExpBallData, UpdatePanelData);
    }


    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GetFindExpBallData, UpdatePanelData);
    }

    void UpdatePanelData()
    {
        Shark.SMDExpGlobe Data = GameManager.gameManager.PlayerDataPool.FindExpBallData.ExpGlobeData;
        m_Data = Data;
        #region 重写
        // When mission exp is 0, only the flag and a fixed text show; the exp and cost labels keep
        // whatever they held.
        if (Data.MissionExp > 0)//任务经验不为0，可寻找
        {
            m_MissionCanFind.SetActive(true);
            m_MissionFlag.SetActive(false);
            string missionStr = Utils.GetExpString(Data.MissionExp);
            m_MissionExpNum.text = missionStr;
            // Cost is 20 per mission count, in money type 1. Example: MissionCount 7 costs 140,
            // which is tinted with the first color when 100 is held and with the second when 200
            // is held.
            int uVal = Data.MissionCount * 20;
            long uMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(1);
            string color = string.Empty;
            if (uVal > uMoney)
            {
                color = "[F93F4C]";
            }
            else
            {
                color = "[34BA45]";
            }
            // The bracketed hex prefix is an NGUI color tag, so the number is drawn in that color.
            m_MissionCostMoney.text = color + uVal;

            m_MissionDesc.text = StrDictionary.GetClientDictionaryString(2000, Data.MissionCount);
        }
        else
        {
            m_MissionFlag.SetActive(true);
            m_MissionCanFind.SetActive(false);
            m_MissionDesc.text = StrDictionary.GetClientDictionaryString(2002);
        }

        int VipLevel = GameManager.gameManager.PlayerDataPool.VipLvl;
        // Without VIP, the monster section shows its details; at any VIP level it shows only the
        // flag and a fixed text. Zero monster exp also hides the exp label.
        if (VipLevel == 0)//没有vip，显示提示
        {
            m_MonsterCanFind.SetActive(true);
            m_MonsterFlag.SetActive(false);
            if (Data.MonsterExp == 0)
            {
                m_MonsterExpNum.gameObject.SetActive(false);
                m_MonsterDesc.text = StrDictionary.GetClientDictionaryString(2004);
            }
            else
            {
                m_MonsterExpNum.gameObject.SetActive(true);
                string monsterStr = Utils.GetExpString(Data.MonsterExp);
                m_MonsterExpNum.text = monsterStr;
                m_MonsterDesc.text = StrDictionary.GetClientDictionaryString(2001, Data.MonsterCount);

            }

        }
        else//有vip，不显示提示
        {
            m_MonsterCanFind.SetActive(false);
            m_MonsterFlag.SetActive(true);
            m_MonsterDesc.text = StrDictionary.GetClientDictionaryString(2003);
        }
        #endregion
    }

    void GoToVipPanel()
    {
        // Two scene checks block the click with a tip. Otherwise the sound plays and, outside the
        // other-world state and scene 1350, the VIP panel opens with a callback that adds UI cache
        // info 1.
        if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == 600)
        {
            MessageTipManager.ShowTips(99115);
        }
        else if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(99244);
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22017);
            if (Utils.IsInOtherWorld())
            {
                
            }
            else
            {
                if(GameManager.gameManager.RunningScene == 1350)
                {
                    return;
                }
                UIManager.ShowUI((int)EUIID.UIID_NewVipPanel,
                         delegate (bool bSync, object[] vParam)
                         {
                             UIManager.AddCacheUIInfo(1);
                         });
            }
        }
    }

    /// <summary>
    /// m_Data is only set once UpdatePanelData has run; a click before the reply arrives does
    /// nothing.
    /// </summary>
    void FindMissionExp()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        #region 重写
        // The sound has already played, so a blocked click still makes a sound but does nothing
        // else.
        if(Utils.IsInOtherWorld() || m_Data == null)
        {
            return;
        }
        int val = m_Data.MissionCount;
        // Uses the same 20-per-count cost shown on the panel; a count of 0 sends nothing.
        if (val > 0)
        {
            int needMoney = val * 20;
            long moneyHave = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(1);
            if (needMoney > moneyHave)
            {
                MessageTipManager.ShowTips(3202);//提示银币不足
                return;
            }
            else if(GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(Shark.EMissionFlagId.EMissionFlagId_AskSure_MissionExp))
            {
                //显示弹找经验不确认窗口
                UIManager.ShowUI((int)EUIID.UIID_AskSureCost);
            }
            else
            {
                // Reached only when money is enough and the confirmation flag is not set; the
                // confirm-dialog branch sends nothing from here.
                Shark.CG_GetExpGlobe NetMessage = new Shark.CG_GetExpGlobe();
                NetMessage.Type = 1;
                Shark.NetworkSystem.Instance.SendMessage(NetMessage);//发协议，请求讨伐任务经验
            }
        }
        #endregion
    }

    void ClosePanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        #region 重写
        // When the UI manager knows the panel, it is closed through the manager. Otherwise it is
        // hidden in place by zero alpha and by deactivating its root.
        UIPanel panel = gameObject.GetComponent<UIPanel>();
        if (UIManager.GetUIByUIInfo(EUIID.UIID_FindExpBall) != null)
        {
            UIManager.CloseUI((int)EUIID.UIID_FindExpBall);
        }
        else
        {
            panel.alpha = 0f;
            SetRootObjActive(false);
        }
        #endregion
    }
}
