/*
 * Draws the two sides of an offline competition fight: the main player on one side and the target
 * from OfflineCompetionData on the other. Awake binds the widgets by index and then calls
 * OnEnable. OnEnable registers four events: the main-UI event fills both sides, and the other
 * three refresh or reset the health labels and bars. A combat-power formatter shortens large
 * numbers with 万 and 亿 suffixes.
 */
using UnityEngine;
using Shark;
using UnityEngine.UI;
using System.Collections.Generic;

public class OfflineCompetitionTargetUILogic : ComponentBase
{
    #region 变量 VARIABLES

    /// <summary> 预制体特效引用 </summary>
    GameObject m_EffectRoot;
    GameObject m_LadderRoundEffect;
    UILabel m_MyName;
    UISprite m_MyHeadIcon;
    UILabel m_MyLevel;
    UISprite m_MyDianFengObj;
    UISprite m_MyMenPai;
    UISprite m_MyHpIcon;
    UILabel m_MyHpLabel;
    UILabel m_MyCombatPower;
    UILabel m_TargetName;
    UISprite m_TargetHeadIcon;
    UILabel m_TargetLevel;
    UISprite m_TargetDianFengObj;
    UISprite m_TargetMenPai;
    UISprite m_TargetHpIcon;
    UILabel m_TargetHpLabel;
    UILabel m_TargetCombatPower;
    UILabel m_TimeLimit;


    UISprite m_MyHeadPeiShi;
    UISprite m_TargetHeadPeiShi;
    LadderRoundEffect m_ladderRoundEffect;

    #endregion

    #region 生命周期函数 LIFECYCLE
    //以下为初期化UI的方法
    void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> gameObjectList = attrList.m_lstGameObj;

        // Widgets are bound by fixed index in the attribute list, so the prefab order must match.
        // Indices 19 and 20 are not read here.
        m_EffectRoot = gameObjectList[0];
        m_LadderRoundEffect = gameObjectList[1];
        m_MyName = gameObjectList[2].GetComponent<UILabel>();
        m_MyHeadIcon = gameObjectList[3].GetComponent<UISprite>();
        m_MyLevel = gameObjectList[4].GetComponent<UILabel>();
        m_MyDianFengObj = gameObjectList[5].GetComponent<UISprite>();
        m_MyMenPai = gameObjectList[6].GetComponent<UISprite>();
        m_MyHpIcon = gameObjectList[7].GetComponent<UISprite>();
        m_MyHpLabel = gameObjectList[8].GetComponent<UILabel>();
        m_MyCombatPower = gameObjectList[9].GetComponent<UILabel>();
        m_TargetName = gameObjectList[10].GetComponent<UILabel>();
        m_TargetHeadIcon = gameObjectList[11].GetComponent<UISprite>();
        m_TargetLevel = gameObjectList[12].GetComponent<UILabel>();
        m_TargetDianFengObj = gameObjectList[13].GetComponent<UISprite>();
        m_TargetMenPai = gameObjectList[14].GetComponent<UISprite>();
        m_TargetHpIcon = gameObjectList[15].GetComponent<UISprite>();
        m_TargetHpLabel = gameObjectList[16].GetComponent<UILabel>();
        m_TargetCombatPower = gameObjectList[17].GetComponent<UILabel>();
        m_TimeLimit = gameObjectList[18].GetComponent<UILabel>();
        m_MyHeadPeiShi = gameObjectList[21].GetComponent<UISprite>();
        m_TargetHeadPeiShi = gameObjectList[22].GetComponent<UISprite>();

        m_SkipPKBtn = attrList.m_lstUIButton[0];
        // The skip button starts hidden, and its click is routed to OnSkipPKBtnOnClick.
        m_SkipPKBtn.gameObject.SetActive(false);
        m_SkipPKBtn.onClick.Add(new EventDelegate(new EventDelegate.Callback(OnSkipPKBtnOnClick)));
    }

    /// <summary>
    /// 生命周期函数，Awake(在OnEnable前调用，且仅调用一次,不支持协程)
    /// </summary>
    public override void Awake()
    {
        // Widgets are bound first because the handlers registered in OnEnable write to them as
        // soon as their events fire.
        InitInspector();
        this.OnEnable();
    }
    /// <summary>
    /// 生命周期函数，OnEnable(在Start前调用，且可在外部调用，支持协程)
    /// </summary>
    public override void OnEnable()
    {
        // Showing the main UI fills both sides, the other-object health event updates labels by
        // object id, the main player health event refreshes the player's bar, and the reset event
        // fills the target's bar.
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowOfflineCompetitionMainUI, new System.Action(this.InitPanel));
        CEventManager.Instance.RegisterEvent<int, long, long>(EEventType.Event_UpdateTargetHp_Other, UpdateTargetHp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainPlayerHp, new System.Action(this.UpdateBlood));
        CEventManager.Instance.RegisterEvent(EEventType.Event_OfflineCompetitionResetTargetHp, new System.Action(this.ResetTargetHp));
    }
    /// <summary>
    /// 生命周期函数，OnDisable(仅当对象隐藏时调用)
    /// </summary>
    public override void OnDisable()
    {
        // Removes the same four event and handler pairs that OnEnable registered.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowOfflineCompetitionMainUI, new System.Action(this.InitPanel));
        CEventManager.Instance.UnRegisterEvent<int, long, long>(EEventType.Event_UpdateTargetHp_Other,UpdateTargetHp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainPlayerHp, new System.Action(this.UpdateBlood));
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OfflineCompetitionResetTargetHp, new System.Action(this.ResetTargetHp));
    }
    /// <summary>
    /// 生命周期函数，Update(每帧都会调用的函数，可按需选用)
    /// </summary>
    /// 
    public override void Update()
    {

    }
    #endregion

    #region 方法 METHODS
    /// <summary>
    /// 初期化信息
    /// </summary>
    private void InitPanel()
    {
        // Both sides are read from the data pool at the moment the event fires, not cached.
        InitMySelf();
        InitTarget();
    }
    private void InitMySelf()
    {
        m_MyName.text = ObjManager.Instance.MainPlayer.BaseAttr.RoleName;
        // Levels above 350 are shown as the amount over 350 with sprite DianFengLvl_00, so level
        // 362 shows 12. Levels of 350 or less are shown as they are with DianFengLvl_01.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level > 350)
        {
            m_MyLevel.text = (GameManager.gameManager.PlayerDataPool.AttrData.Level - 350).ToString();
            m_MyDianFengObj.spriteName = "DianFengLvl_00";
        }
        else
        {
            m_MyLevel.text = GameManager.gameManager.PlayerDataPool.AttrData.Level.ToString();
            m_MyDianFengObj.spriteName = "DianFengLvl_01";
        }
        // Integer division drops the last digit, so MenPai 23 becomes 20 and, with Sex 1, the head
        // sprite is "touxiang_icon_20_01".
        int menpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 * 10;
        m_MyHeadIcon.spriteName = "touxiang_icon_" + menpai.ToString() + "_0" + GameManager.gameManager.PlayerDataPool.AttrData.Sex.ToString();

        int jobId = GameManager.gameManager.PlayerDataPool.ChangeJobId;
        Tab_ChangeJobBase jobData = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(jobId);
        // The MenPai sprite comes from the job table by sex. For a sex other than 1 or 2 the old
        // sprite stays, but it is still made pixel perfect, and if the job row is missing nothing
        // changes.
        if (jobData != null)
        {
            if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1)
            {
                m_MyMenPai.spriteName = jobData.HeadPic;
            }
            else if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 2)
            {
                m_MyMenPai.spriteName = jobData.HeadPicFemale;
            }
            m_MyMenPai.MakePixelPerfect();
        }

        m_MyCombatPower.text = GetCombatString(GameManager.gameManager.PlayerDataPool.AttrData.CombatValue);
        if (m_MyHeadPeiShi != null)
        {
            PeiShiDatacs.SetPeiShi_Head(m_MyHeadPeiShi, GameManager.gameManager.PlayerDataPool.PeiShiData.CurHeadPeiShiID);
        }
    }
    /// <summary>
    /// Values of 100,000,000 and above are cut by integer division and then scaled: 123,456,789
    /// becomes 1234, then 1.234, shown as "1.234亿". Values from 100,000 up follow the same idea:
    /// 1,234,567 becomes 12345, then 123.45, shown as "123.45万". Smaller values print as they are.
    /// The integer steps truncate rather than round.
    /// </summary>
    public string GetCombatString(long combatNum)
    {
        string combatStr = null;
        if (combatNum >= 100000000)
        {
            combatStr = string.Format("{0:N3}亿", combatNum / 100000 / 1000f);
        }
        else if (combatNum >= 100000)
        {
            combatStr = string.Format("{0:N2}万", (int)(combatNum / 100) / 100f);
        }
        else
        {
            combatStr = string.Format("{0}", combatNum);
        }
        return combatStr;
    }
    /// <summary>
    /// The label always shows current over maximum. The bar changes only when the maximum is
    /// non-zero. A small positive share is raised to 0.01 so a living player keeps a visible
    /// sliver: 5 of 1000 gives 0.005, which becomes 0.01. A zero or negative share empties the bar.
    /// </summary>
    void UpdateBlood()
    {
        if (GameManager.gameManager.PlayerDataPool != null)
        {
            long curHP = GameManager.gameManager.PlayerDataPool.AttrData.CurHp;
            long maxHP = GameManager.gameManager.PlayerDataPool.AttrData.MaxHP;
            m_MyHpLabel.text = Utils.GetHpString(curHP, true) + "/" + Utils.GetHpString(maxHP, true);
            if (maxHP != 0)
            {
                float Percent = (float)curHP / (float)maxHP;
                if (Percent > 0 && Percent < 0.01f)
                {
                    Percent = 0.01f;
                }
                if (Percent > 0)
                {
                    m_MyHpIcon.fillAmount = Percent;
                }
                else
                {
                    m_MyHpIcon.fillAmount = 0;
                }
            }
        }
    }

    private void InitTarget()
    {
        OfflineCompetionData data = GameManager.gameManager.PlayerDataPool.OfflineCompetionData;

        m_TargetName.text = data.TargetName;

        if (data.TargetLvl > 350)
        {
            m_TargetLevel.text = (data.TargetLvl - 350).ToString();
            m_TargetDianFengObj.spriteName = "DianFengLvl_00";
        }
        else
        {
            m_TargetLevel.text = data.TargetLvl.ToString();
            m_TargetDianFengObj.spriteName = "DianFengLvl_01";
        }
        // A negative profession takes both sprites from two client config rows instead of the job
        // table.
        if (data.TargetProfession < 0) //怪物
        {
            Tab_ClientConfig clientConf = DataInstance<Tab_ClientConfig>.Instance.GetDataById(5600);
            m_TargetHeadIcon.spriteName = clientConf.StringParam;
            Tab_ClientConfig monsterBg = DataInstance<Tab_ClientConfig>.Instance.GetDataById(5601);
            m_TargetMenPai.spriteName = monsterBg.StringParam;
            m_TargetMenPai.MakePixelPerfect();
        }
        else
        {
            // Same head sprite naming as InitMySelf. The profession itself is the job id, and the
            // Target-prefixed sprite fields are used.
            int menpai = data.TargetProfession / 10 * 10;
            m_TargetHeadIcon.spriteName = "touxiang_icon_" + menpai.ToString() + "_0" + data.TargetSex.ToString();

            int jobId = data.TargetProfession;
            Tab_ChangeJobBase jobData = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(jobId);
            if (jobData != null)
            {
                if (data.TargetSex == 1)
                {
                    m_TargetMenPai.spriteName = jobData.TargetHeadPic;
                }
                else if (data.TargetSex == 2)
                {
                    m_TargetMenPai.spriteName = jobData.TargetHeadPicFemale;
                }
                m_TargetMenPai.MakePixelPerfect();
            }
        }

        m_TargetCombatPower.text = GetCombatString(data.TargetCombatPower);
        if (m_TargetHeadPeiShi != null)
        {
            PeiShiDatacs.SetPeiShi_Head(m_TargetHeadPeiShi, data.TargetHeadPeiShiId);
        }
    }

    /// <summary>
    /// TargetHp is written as both the current and the maximum value, and the bar is filled to 1.
    /// </summary>
    private void ResetTargetHp()
    {
        OfflineCompetionData data = GameManager.gameManager.PlayerDataPool.OfflineCompetionData;
        m_TargetHpLabel.text = Utils.GetHpString(data.TargetHp, true) + "/" + Utils.GetHpString(data.TargetHp, true);
        m_TargetHpIcon.fillAmount = 1;
    }
    /// <summary>
    /// Does nothing while there is no main player. If the id matches the main player's ServerID,
    /// only the player's label changes, not the bar. Any other id updates both the target's label
    /// and its bar.
    /// </summary>
    private void UpdateTargetHp(int nObjId, long lCurHp, long lHpMax)
    {
        if (ObjManager.Instance.MainPlayer != null)
        {
            if (nObjId == ObjManager.Instance.MainPlayer.ServerID)
            {
                m_MyHpLabel.text = Utils.GetHpString(lCurHp, true) + "/" + Utils.GetHpString(lHpMax, true);
            }
            else
            {
                m_TargetHpLabel.text = Utils.GetHpString(lCurHp, true) + "/" + Utils.GetHpString(lHpMax, true);
                m_TargetHpIcon.fillAmount = (float)lCurHp / (float)lHpMax;
            }
        }
    }
    /// <summary>
    /// Skip button, bound from m_lstUIButton[0] in InitInspector.
    /// </summary>
    UIButton m_SkipPKBtn;
    private void OnSkipPKBtnOnClick()
    {
    }
    #endregion
}
