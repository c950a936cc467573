/*
 * Shows the result screen after a tower floor is cleared. Init stores the reward lists and works
 * out whether this floor is the last boss floor. It also colours the next floor's recommended
 * power and flags the experience total. The next Update writes that total and starts
 * StartShowFuWenIcon, which adds a reward entry every 0.2 seconds. After the last entry,
 * CheckLastBossLevel either plays the clear tween and then ShowBtns, or goes to ShowBtns directly.
 * ShowBtns starts the parent countdown and picks the visible buttons. The countdown text and
 * CountDownEnd follow the same three-way choice: leave, continue, or leave when the next floor
 * fails IsConditionLevel.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Shark;
using UnityEngine;

public class TowerNormalWinPanel : CopyEndBasePanel
{
    public UILabel m_itemValueLabel;
    public UIGrid m_effectGrid;
    public UIGrid m_grid;
    public GameObject m_prfbRewardTableItem;
    public UILabel m_returnBtnLabel;
    public UILabel m_continueBtnLabel;
    public UILabel m_telvarelHuaLabel;
    public GameObject m_exitBtn;
    public GameObject m_continueBtn;
    public GameObject m_tongGuanObj;
    public TweenScale m_tongGuanTweenScale;
    public UIScrollView m_effectScrollView;
    public UIScrollView m_shenWenScrollView;
    public GameObject m_NormalObj;
    public UILabel m_floorNameLabel;
    public GameObject emptyNode;
    public UILabel ExitLabel;
    /// <summary>
    /// Experience total from the message, written to the label by the first Update after Init.
    /// </summary>
    private long m_telvarelHuaSum;
    private int m_telvarelHuaCouter;
    private List<int> m_rewardItemId;
    private List<int> m_rewardItemCount;
    /// <summary>
    /// Effect names for item quality 3, 4 and 5, in that order. Each is also used as the effect
    /// group name, so ClosePanel can remove them by name.
    /// </summary>
    private string[] m_arrEffectName = { "BG_fuwen_zi_01", "BG_fuwen_cheng_01", "BG_fuwen_hong_01" };
    /// <summary>
    /// Challenge id read from mission data in Init; its last two digits mark the floor.
    /// </summary>
    private int m_nTowerId;
    private bool m_bIsLastBossLevel;

    private UILabel m_recommondLabel;
    private int m_BitNum;

    /// <summary>
    /// Hides the value label and both buttons up front; they reappear only through
    /// StartShowFuWenIcon and ShowBtns.
    /// </summary>
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(4201);
        SetAttributes();
        m_itemValueLabel.gameObject.SetActive(false);
        m_exitBtn.SetActive(false);
        m_continueBtn.SetActive(false);
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Most slots are null-checked before GetComponent, but slots 3, 7, 8, 9 and 13 are stored as
    /// they are. Slot 15 is the continue button and slot 16 the return button.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList lstAttribute = GetAttrList();
        if (lstAttribute.m_lstGameObj[0] != null)
        {
            m_itemValueLabel = lstAttribute.m_lstGameObj[0].GetComponent<UILabel>();
        }
        if (lstAttribute.m_lstGameObj[1] != null)
        {
            m_effectGrid = lstAttribute.m_lstGameObj[1].GetComponent<UIGrid>();
        }
        if (lstAttribute.m_lstGameObj[2] != null)
        {
            m_grid = lstAttribute.m_lstGameObj[2].GetComponent<UIGrid>();
        }
        m_prfbRewardTableItem = lstAttribute.m_lstGameObj[3];
        if (lstAttribute.m_lstGameObj[4] != null)
        {
            m_returnBtnLabel = lstAttribute.m_lstGameObj[4].GetComponent<UILabel>();
        }
        if (lstAttribute.m_lstGameObj[5] != null)
        {
            m_continueBtnLabel = lstAttribute.m_lstGameObj[5].GetComponent<UILabel>();
        }
        if (lstAttribute.m_lstGameObj[6] != null)
        {
            m_telvarelHuaLabel = lstAttribute.m_lstGameObj[6].GetComponent<UILabel>();
        }
        m_exitBtn = lstAttribute.m_lstGameObj[7];
        m_continueBtn = lstAttribute.m_lstGameObj[8];
        m_tongGuanObj = lstAttribute.m_lstGameObj[9];
        if (lstAttribute.m_lstGameObj[10] != null)
        {
            m_tongGuanTweenScale = lstAttribute.m_lstGameObj[10].GetComponent<TweenScale>();
        }
        if (lstAttribute.m_lstGameObj[11] != null)
        {
            m_effectScrollView = lstAttribute.m_lstGameObj[11].GetComponent<UIScrollView>();
        }
        if (lstAttribute.m_lstGameObj[12] != null)
        {
            m_shenWenScrollView = lstAttribute.m_lstGameObj[12].GetComponent<UIScrollView>();
        }
        m_NormalObj = lstAttribute.m_lstGameObj[13];
        if (lstAttribute.m_lstGameObj[14] != null)
        {
            m_floorNameLabel = lstAttribute.m_lstGameObj[14].GetComponent<UILabel>();
        }
        // An empty node used as the template for the effect points added to m_effectGrid next to
        // each reward entry.
        emptyNode = UIManager.CreateEmptyNode(gameObject);
        if (lstAttribute.m_lstGameObj[15] != null)
        {
            lstAttribute.m_lstGameObj[15].GetComponent<UIButton>().onClick.Add(new EventDelegate(ContinueChallengeBtnOnClick));
        }
        if (lstAttribute.m_lstGameObj[16] != null)
        {
            lstAttribute.m_lstGameObj[16].GetComponent<UIButton>().onClick.Add(new EventDelegate(ReturnBtnOnClick));
        }
        if (lstAttribute.m_lstLabel[0] != null) m_recommondLabel = lstAttribute.m_lstLabel[0];
        if (lstAttribute.m_lstLabel[1] != null) ExitLabel = lstAttribute.m_lstLabel[1];
    }

    public override void Init(PveCopyEndUI parent, object vObjMsg)
    {
        GC_CopySceneEnd vMsg = vObjMsg as GC_CopySceneEnd;
        if (vMsg == null)
        {
            return;
        }
        m_parent = parent;
        StringBuilder SB = new StringBuilder();
        m_rewardItemId = vMsg.RewardItemId;
        m_rewardItemCount = vMsg.RewardItemCount;

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCheckUnLockFuWen();

        m_nTowerId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_Tower_ChallengeID);
        // For example, tower id 1208 gives 1208 % 100 = 8, so it is treated as the last boss
        // floor, and 1207 is not.
        m_bIsLastBossLevel = m_nTowerId % 100 == 8;
        StartShowTelvarelHuaCount(vMsg.Exp);

        if (!m_bIsLastBossLevel)
        {
            int nextLevelID = m_nTowerId + 1;
            // Looks up the next floor's row; without a row the recommended-power label is left as
            // it is.
            Tab_CopySceneTower config = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(nextLevelID);
            if (config != null)
            {
                m_recommondLabel.text = StrDictionary.GetClientDictionaryString(2012201,config.RecommendPower);
                // The first colour is used when the player's combat value meets or exceeds the
                // recommended power, and the second when it falls short.
                if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= config.RecommendPower)
                {
                    UIManager.SetLabelColor(m_recommondLabel, "[5FFFB9FF]");
                }
                else
                {
                    UIManager.SetLabelColor(m_recommondLabel, "[ff5d6bFF]");
                }
            }
        }
        m_NormalObj.SetActive(true);
        SB = null;
    }
    private bool m_bIsOnShowTelvarelHuaCount = false;
    /// <summary>
    /// Runs the reveal only once per Init, because the flag is cleared in the same pass that starts
    /// the coroutine.
    /// </summary>
    public override void Update()
    {
        if (m_bIsOnShowTelvarelHuaCount == true)
        {
            m_telvarelHuaLabel.text = m_telvarelHuaSum.ToString();

            m_bIsOnShowTelvarelHuaCount = false;
            StartCoroutineManager.inst.StartCoroutine(StartShowFuWenIcon());
        }
    }

    private void StartShowTelvarelHuaCount(long nSum)
    {
        m_telvarelHuaSum = nSum;
        m_telvarelHuaCouter = 0;
        m_bIsOnShowTelvarelHuaCount = true;
    }

    IEnumerator StartShowFuWenIcon()
    {
        // An empty reward list shows client string 12113 in place of the grid and goes straight on
        // to CheckLastBossLevel.
        if (m_rewardItemId.Count > 0)
        {
            m_itemValueLabel.gameObject.SetActive(false);
            m_grid.gameObject.SetActive(true);
            for (int i = 0; i < m_rewardItemId.Count; i++)
            {
                Tab_CommonItem vCom =
                        DataInstance<Tab_CommonItem>.Instance.GetDataById(m_rewardItemId[i]);
                // An unknown item or a missing grid skips the entry with no delay. If the last
                // entry is skipped, the chain still moves on to CheckLastBossLevel.
                if (vCom == null || m_grid == null)
                {
                    if (i == m_rewardItemId.Count - 1)
                    {
                        CheckLastBossLevel();
                    }
                    continue;
                }
                GameObject vObj =
                   NGUITools.AddChild(m_grid.gameObject, m_prfbRewardTableItem, false);
                GameObject vEffectPoint =
                    NGUITools.AddChild(m_effectGrid.gameObject, emptyNode, false);
                TowerRewardTableItem vTowerRewardTableItem =
                    this.CheckAndAddComp<TowerRewardTableItem>(vObj);
                Games.Item.CItem vItem = new Games.Item.CItem();
                vItem.ItemId = m_rewardItemId[i];
                // Reads the count at the same index, so the count list must be at least as long as
                // the id list.
                vItem.ItemCount = m_rewardItemCount[i];
                vTowerRewardTableItem.m_itemCtrl.ChangeItem(vItem, m_BitNum);
                vTowerRewardTableItem.m_itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                vTowerRewardTableItem.m_itemCtrl.SetBackgroundNone();
                // Ids whose value divided by 10,000,000 is 16 (for example 160000123) lose the
                // quality icon and the button's sprite.
                if (m_rewardItemId[i] / 10000000 == 16)
                {
                    vTowerRewardTableItem.m_itemCtrl.m_QualityIcon.gameObject.SetActive(false);
                    if (vTowerRewardTableItem.m_itemCtrl.m_Button.gameObject.GetComponent<UISprite>() != null)
                        vTowerRewardTableItem.m_itemCtrl.m_Button.gameObject.GetComponent<UISprite>().spriteName = "";
                }
                m_grid.Reposition();
                m_effectGrid.Reposition();
                GameObject vOnceEffectPoint = vObj.transform.Find("OnceEffectPoint").gameObject;
                GameObject vNormalEffectPoint = vObj.transform.Find("NormalEffectPoint").gameObject;

                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_wupin_03_tip", vOnceEffectPoint.gameObject, 0, "BG_UI_baoxiang_01", 5000);
                GameManager.gameManager.SoundManager.PlaySoundEffect(21043);

                string sEffectName = string.Empty;
                // Qualities 3, 4 and 5 map to the three entries of m_arrEffectName; any other
                // quality gets no quality effect.
                if (vCom.Quality == 3)
                {
                    sEffectName = m_arrEffectName[0];
                }
                else if (vCom.Quality == 4)
                {
                    sEffectName = m_arrEffectName[1];
                }
                else if (vCom.Quality == 5)
                {
                    sEffectName = m_arrEffectName[2];
                }
                if (!string.IsNullOrEmpty(sEffectName))
                {
                    EffectManager.Instance.CreateEffect("UIEffect/" + sEffectName, vEffectPoint.gameObject, 0, sEffectName);
                }
                // Called before the final 0.2-second wait, so the button sequence starts while the
                // last delay is still running.
                if (i == m_rewardItemId.Count - 1)
                {
                    CheckLastBossLevel();
                }
                yield return new WaitForSeconds(0.2f);
            }
        }
        else
        {
            m_itemValueLabel.gameObject.SetActive(true);
            m_itemValueLabel.text = StrDictionary.GetClientDictionaryString(12113);
            m_grid.gameObject.SetActive(false);
            CheckLastBossLevel();
        }
    }

    private void CheckLastBossLevel()
    {
        if (m_bIsLastBossLevel)
        {
            StartCoroutineManager.inst.StartCoroutine(ShowTongGuan());
        }
        else
        {
            StartCoroutineManager.inst.StartCoroutine(ShowBtns());
        }
    }

    /// <summary>
    /// Waits 0.1 seconds, replays the clear tween from its start and moves on to ShowBtns only when
    /// the tween finishes.
    /// </summary>
    private IEnumerator ShowTongGuan()
    {
        yield return new WaitForSeconds(0.1f);
        m_tongGuanObj.SetActive(true);
        m_tongGuanTweenScale.ResetToBeginning();
        m_tongGuanTweenScale.SetOnFinished(TongGuanTweenFinish);
        m_tongGuanTweenScale.PlayForward();
    }

    private void TongGuanTweenFinish()
    {
        StartCoroutineManager.inst.StartCoroutine(ShowBtns());
    }

    /// <summary>
    /// Starts the parent countdown after 0.3 seconds. Both buttons are hidden and the mask is
    /// allowed on the last boss floor, on tower 101, or when the next floor fails IsConditionLevel.
    /// If the next floor has no row, both buttons stay shown.
    /// </summary>
    private IEnumerator ShowBtns()
    {
        yield return new WaitForSeconds(0.3f);
        if (m_parent != null) m_parent.StartCountDown();
        m_exitBtn.SetActive(true);
        if (m_bIsLastBossLevel || m_nTowerId == 101)
        {
            if (m_parent != null) m_parent.SetUIClickEffectCanShowMask();
            m_exitBtn.SetActive(false);
            m_continueBtn.SetActive(false);
        }
        else
        {
            m_continueBtn.SetActive(true);
            int nextTowerId = m_nTowerId + 1;
            Tab_CopySceneTower data = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(nextTowerId);
            if (data != null)
            {
                if (IsConditionLevel(data))
                {
                    m_continueBtn.SetActive(true);
                }
                else
                {
                    if (m_parent != null) m_parent.SetUIClickEffectCanShowMask();
                    m_exitBtn.SetActive(false);
                    m_continueBtn.SetActive(false);
                }
            }
        }
    }

    public void ReturnBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        Singleton<ObjManager>.Instance.MainPlayer.QuitCopyScene();
        ClosePanel();
    }
    /// <summary>
    /// Leaves the copy scene with no click sound, then cleans up the same way as the return button.
    /// </summary>
    public override void MaskOnClck()
    {
        Singleton<ObjManager>.Instance.MainPlayer.QuitCopyScene();
        ClosePanel();
    }

    public void ContinueChallengeBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_RequestTower req = new CG_RequestTower();
        // Sends a fixed tower id of 999. The reset event fires only after this panel has asked its
        // parent to close.
        req.TowerId = 999;
        NetworkSystem.Instance.SendMessage(req);
        ClosePanel();
        CEventManager.Instance.FireEvent(EEventType.Event_ResetExitState);
    }

    /// <summary>
    /// Removes the pop effects grouped under "BG_UI_baoxiang_01" and each quality effect group
    /// before closing the parent, so no reward effects outlive the panel.
    /// </summary>
    private void ClosePanel()
    {
        EffectManager.Instance.RemoveByGroupName("BG_UI_baoxiang_01");
        for (int i = 0; i < m_arrEffectName.Length; i++)
        {
            EffectManager.Instance.RemoveByGroupName(m_arrEffectName[i]);
        }
        if (m_parent != null) m_parent.ClosePanel();
    }

    /// <summary>
    /// Closes the parent directly, with no sound and without the effect removal done in ClosePanel.
    /// </summary>
    public void ExitBtnOnCilck()
    {
        Singleton<ObjManager>.Instance.MainPlayer.QuitCopyScene();
        if (m_parent != null) m_parent.ClosePanel();
    }

    /// <summary>
    /// Uses the same three-way choice as ShowBtns. The leave cases write the exit label through
    /// string 50403, and the continue case writes "text(counter)" to the continue button. When the
    /// next floor has no row, neither label changes.
    /// </summary>
    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        var sb = new StringBuilder();
        if (m_bIsLastBossLevel || m_nTowerId == 101)
        {
            UIManager.SetLabel(ExitLabel, StrDictionary.GetClientDictionaryString(50403, counter));
        }
        else
        {
            int nextTowerId = m_nTowerId + 1;
            Tab_CopySceneTower data = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(nextTowerId);
            if (data != null)
            {
                if (IsConditionLevel(data))
                {
                    sb.Append(StrDictionary.GetClientDictionaryString(1667057)).Append("(").Append(counter).Append(")");
                    m_continueBtnLabel.text = sb.ToString();
                }
                else
                {
                    UIManager.SetLabel(ExitLabel, StrDictionary.GetClientDictionaryString(50403, counter));
                }
            }
        }
        sb = null;
    }

    /// <summary>
    /// Mirrors UpdateReturnBtnCountDownTxt: the leave cases return the player, and a passing next
    /// floor continues automatically. When the next floor has no row, nothing happens.
    /// </summary>
    public override void CountDownEnd()
    {
        if (m_bIsLastBossLevel || m_nTowerId == 101)
            ReturnBtnOnClick();
        else
        {
            int nextTowerId = m_nTowerId + 1;
            Tab_CopySceneTower data = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(nextTowerId);
            if (data != null)
            {
                if (IsConditionLevel(data))
                {
                    ContinueChallengeBtnOnClick();
                }
                else
                {
                    ReturnBtnOnClick();
                }
            }
        }
    }

    /// <summary>
    /// Delegates entirely to Utils.IsTowerConditionLevel for the next floor's row.
    /// </summary>
    private bool IsConditionLevel(Tab_CopySceneTower config)
    {
        bool ret = Utils.IsTowerConditionLevel(config);
        return ret;
    }

}
