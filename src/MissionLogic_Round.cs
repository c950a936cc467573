/*
 * Shows one round mission (chosen by RoundConfigId) together with its reward area.
 * UpdateMissionInfo fetches the current round mission from the mission manager and then toggles
 * the reward widgets according to round progress. The RefreshMissionRoundReward event plays a
 * per-frame counter on m_NumLabel and plays an effect when it finishes. The claim button sends a
 * reward request for the current mission. Init should set the type, digit count and config ID
 * before these run.
 */
using System.Collections;
using UnityEngine;
using Shark;

public class MissionLogic_Round : MissionLogic_Base
{
    public GameObject m_RewardGroup;
    public GameObject m_RewardGet;
    public UILabel m_NumLabel;
    public UILabel m_TimesLabel;
    public GameObject m_EffectRoot;

    /// <summary>
    /// NumCount is the number of digits the counter shows; it is set by Init and used by GetNumStr.
    /// </summary>
    public int NumCount;
    public ERound_Id RoundConfigId;

    protected override void UpdateMissionInfo()
    {
        if (m_RewardGet)
        {
            m_RewardGet.SetActive(false);
        }
            
        SetCurrentMission(GameManager.gameManager.MissionManager.GetRoundMission((int)RoundConfigId));

        ResetMission();

        UpdateRoundInfos();
    }
    
    public void Init(MissionType type,int numCount, ERound_Id roundId)
    {
        this.MissionType = type;
        NumCount = numCount;
        RoundConfigId = roundId;
    }
    
    /// <summary>
    /// Slots 0 to 4 fill the reward group, the get marker, the two labels and the effect root. The
    /// first AttributeList button is wired to OnGetRewardClick.
    /// </summary>
    void InitAttr()
    {
        AttributeList attrs = this.gameObject.GetComponent<AttributeList>();
        m_RewardGroup = attrs.m_lstGameObj[0];
        m_RewardGet = attrs.m_lstGameObj[1];
        m_NumLabel = attrs.m_lstGameObj[2].GetComponent<UILabel>();

        m_TimesLabel = attrs.m_lstGameObj[3].GetComponent<UILabel>();
        m_EffectRoot = attrs.m_lstGameObj[4];
         
        attrs.m_lstUIButton[0].onClick.Add(new EventDelegate(OnGetRewardClick));
    }

    public override void Awake()
    {       
        InitAttr();
        base.Awake();
        //注册成就领取按钮的特效
        string str = "WSUIeffect/WS_UI_richang_01_anniu_lignqu";
        // Needs m_EffectRoot, so it can only run after InitAttr.
        EffectManager.Instance.CreateEffect(str, m_EffectRoot, 0, "BG_ui_richang_lingqu");
    }

    public override void OnEnable()
    {
        base.OnEnable();
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_RefreshMissionRoundReward, RefreshReward);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_RefreshMissionRoundReward, RefreshReward);
        base.OnDisable();
    }

    /// <summary>
    /// With no config, the button is shown inactive. With no current mission, completion decides
    /// whether the get marker or the reward group is shown. With a current mission, the button is
    /// active only on its last round.
    /// </summary>
    protected void UpdateRoundInfos()
    {
        Tab_MissionRoundConfig roundConfig = DataInstance<Tab_MissionRoundConfig>.Instance.GetDataById((int)RoundConfigId);
        if (roundConfig == null)
        {
            m_RewardGet.SetActive(false);
            m_RewardGroup.SetActive(true);
            SetBtnActive(m_RewardGroup, false);
        }
        else if (m_CurrentMissionUnit == null)
        {
            // Example: Rounds 5 and Sessions 2 give TotalRound 10, and a section value of 9 makes
            // lastRound 10, so the get marker is shown.
            int lastRound = MissionRoundManager.Instance.GetRoundInSection(11) + 1;
            int TotalRound = roundConfig.Rounds * roundConfig.Sessions;

            m_RewardGet.SetActive(lastRound >= TotalRound);
            m_RewardGroup.SetActive(lastRound < TotalRound);
            SetBtnActive(m_RewardGroup, false);
        }
        else
        {
            bool isLast = GameManager.gameManager.MissionManager.IsLastRoundMission(m_CurrentMissionUnit.MissionId);
            m_RewardGroup.SetActive(true);            
            SetBtnActive(m_RewardGroup, isLast);
        }
    }

    /// <summary>
    /// Runs the counter toward nReward and shows the get marker once all rounds are done. It never
    /// hides that marker here.
    /// </summary>
    private void RefreshReward(int nRoundCofingId, int nReward)
    {
        UpdateNum((int)RoundConfigId, nReward);
        Tab_MissionRoundConfig roundConfig = DataInstance<Tab_MissionRoundConfig>.Instance.GetDataById((int)RoundConfigId);
        if (roundConfig == null)
        {
            return;
        }

        int lastRound = MissionRoundManager.Instance.GetRoundInSection(11) + 1;
        int TotalRound = roundConfig.Rounds * roundConfig.Sessions;
        if (lastRound >= TotalRound)
        {
            m_RewardGet.SetActive(true);
            m_RewardGroup.SetActive(false);
        }

        ResetMission();
    }

    protected void UpdateNum(int nMissionId, int nReward)
    {
        if (m_NumLabel)
        {
            AddAndProcessCoroutine(UpdateNumPerFrame(nMissionId, nReward));
        }
    }

    /// <summary>
    /// Keeps the last nLength digits or left-pads with zeros: 12345 with length 4 gives "2345", and
    /// 7 gives "0007".
    /// </summary>
    string GetNumStr(int nReward, int nLength)
    {
        string sReward = nReward.ToString();
        if (sReward.Length > nLength)
            sReward = sReward.Substring(sReward.Length - nLength, nLength);
        else
        {
            //补齐
            sReward = sReward.PadLeft(nLength,'0');
        }
        return sReward;
    }

    /// <summary>
    /// Counts up one digit place at a time, waiting a frame each step. For 23: 1, 2, 3 in the ones
    /// place, one frame to move to tens, then 13 and 23.
    /// </summary>
    IEnumerator UpdateNumPerFrame(int nMissionId, int nReward)
    {
        int nCur = 0;
        int nPow = 0;
        m_NumLabel.text = GetNumStr(nCur, NumCount);
        
        while (nCur < nReward)
        {
            yield return new WaitForEndOfFrame();
            if (nCur < nReward % (int)Mathf.Pow(10, nPow + 1))
            {
                nCur += (int)Mathf.Pow(10, nPow);
            }
            else
            {
                nPow++;
            }
            m_NumLabel.text = GetNumStr(nCur, NumCount);

        }

        // The effect group names used here are the ones UnLoadEffct removes.
        if (MissionType == global::MissionType.Group)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_richang_03_SLGX", m_NumLabel.gameObject, 0, "MissionTypeGroupEffect", 5000);
        }
        else
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_richang_02_jinbi", m_NumLabel.gameObject, 0, "MissionTypeDailyEffect", 5000);
        }
    }

    /// <summary>
    /// Removes only the Group or Daily effect group; other mission types remove nothing.
    /// </summary>
    public void UnLoadEffct()
    {
        if (MissionType == global::MissionType.Group)
        {
            EffectManager.Instance.RemoveByGroupName("MissionTypeGroupEffect");
        }
        else if(MissionType == global::MissionType.Daily)
        {
            EffectManager.Instance.RemoveByGroupName("MissionTypeDailyEffect");
        }
    }

    /// <summary>
    /// Shows the "Active" or "DeActive" child to match bActive and silently skips whichever child
    /// is missing.
    /// </summary>
    void SetBtnActive(GameObject vParent, bool bActive)
    {
        Transform tr = vParent.transform.Find("Active");
        if (tr)
        {
            tr.gameObject.SetActive(bActive);
        }
        tr = vParent.transform.Find("DeActive");
        if (tr)
        {
            tr.gameObject.SetActive(!bActive);
        }
    }

    /// <summary>
    /// Without a current mission, only the click sound plays. Otherwise it marks the round reward
    /// as being claimed and sends the mission ID to the server.
    /// </summary>
    public void OnGetRewardClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UI_BUT);
        if (m_CurrentMissionUnit != null)
        {
            m_MissionInfos.m_isGetRoundReward = true;
            Shark.CG_GetRoundMissionReward_Ask msg = new Shark.CG_GetRoundMissionReward_Ask();
            msg.MissionId = m_CurrentMissionUnit.MissionId;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }
}
