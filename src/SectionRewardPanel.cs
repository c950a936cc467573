/*
 * Presents the reward for the story section whose reward has not been claimed yet. Awake binds
 * widgets from the attribute list, hides the claim button, captures the section id and calls
 * Start. Start fills the title digits and one grid slot per reward, all hidden until the panel's
 * scale tween finishes. The tween callback then reveals the items with an effect and shows the
 * button. Clicking closes the panel and either shows a tip or sends the claim request.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;
using Games.Item;

public class SectionRewardPanel : ComponentBase
{
    public UILabel m_sectionNameLabel;
    public GameObject m_lessTitle;
    public GameObject m_moreTitle;
    public UISprite m_lessNumber;
    public UISprite m_moreNumber;
    public UIGrid m_grid;
    public GameObject m_complete;
    public GameObject m_getBtn;
    public GameObject m_ItemShowEffect;
    private int m_showIndex;
    private int m_nMissionSectionIdOfUnGetReward;

    private List<SectionRewardItem> m_lstRewardItem;

    public override void Awake()
    {
        SetAttributes();
        m_getBtn.SetActive(false);

        // Captured once here, so the title, rewards and claim check all refer to the same section
        // even if the pool value changes later.
        m_nMissionSectionIdOfUnGetReward = GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionIdOfUnGetReward;

        OnEnable();
        Start();
    }

    private void Start()
    {
        Tab_MissionSectionReward nMissionSectionReward =
            DataInstance<Tab_MissionSectionReward>.Instance.GetDataById(m_nMissionSectionIdOfUnGetReward);
        if (nMissionSectionReward == null)
            return;

        // IDs below 10 use the single-digit title; others use the second title with the last
        // digit. For example, ID 12 sets m_moreNumber to "number2".
        m_lessTitle.SetActive(nMissionSectionReward.ID < 10);
        m_moreTitle.SetActive(nMissionSectionReward.ID >= 10);
        UIManager.SetSprite(m_lessNumber, "number" + nMissionSectionReward.ID);
        UIManager.SetSprite(m_moreNumber, "number" + (int)(nMissionSectionReward.ID % 10));
        m_sectionNameLabel.text = nMissionSectionReward.Name;
        m_lstRewardItem = new List<SectionRewardItem>();
        int nItemCount = m_grid.transform.childCount;
        // Each grid child i reads element i of the reward id and count lists, so the grid must not
        // have more children than the table lists entries.
        for (int i = 0; i < nItemCount; i++)
        {
            var trans = m_grid.transform.GetChild(i).gameObject;
            trans.SetActive(false);
            SectionRewardItem nItem = CheckAndAddComp<SectionRewardItem>(trans, true);
            CItem nCItem = new CItem();
            nCItem.ItemId = nMissionSectionReward.RewardItemIDList[i];
            nCItem.ItemCount = nMissionSectionReward.RewardItemNumList[i];
            nItem.Init(nCItem, true);
            // Every slot except the last gets its count text overwritten with the big-value
            // format.
            if (i < nItemCount-1)
                nItem.m_itemCtrl.m_ItemCount.text = Utils.GetBigValueString(nCItem.ItemCount);
            nItem.m_itemCtrl.SetShowGetWay(false);
            m_lstRewardItem.Add(nItem);
        }

        m_showIndex = 0;

        gameObject.GetComponent<TweenScale>().SetOnFinished(OnPanelScaleOver);
    }

    private void SetAttributes()
    {
        var attrlist = GetAttrList();
        m_sectionNameLabel = attrlist.m_lstGameObj[0].GetComponent<UILabel>();
        m_grid = attrlist.m_lstGameObj[1].GetComponent<UIGrid>();
        m_lessTitle = attrlist.m_lstGameObj[2];
        m_moreTitle = attrlist.m_lstGameObj[3];
        m_lessNumber = attrlist.m_lstGameObj[4].GetComponent<UISprite>();
        m_moreNumber = attrlist.m_lstGameObj[5].GetComponent<UISprite>();
        m_complete = attrlist.m_lstGameObj[6];
        m_getBtn = attrlist.m_lstGameObj[7];
        // Object 8 is not bound. Object 10 carries the claim click, and object 11 is instantiated
        // as a child of this panel.
        m_ItemShowEffect = attrlist.m_lstGameObj[9];

        attrlist.m_lstGameObj[10].GetComponent<UIButton>().onClick.Add(new EventDelegate(GetBtnOnClick));

        NGUITools.AddChild(gameObject, attrlist.m_lstGameObj[11], true);
       
    }

    private void OnPanelScaleOver()
    {
        for (int i = 0; i < m_lstRewardItem.Count; i++)
        {
            m_lstRewardItem[i].gameObject.SetActive(true);
            // Each item gets its own copy of the show effect, added under its fade-in anchor.
            NGUITools.AddChild(m_lstRewardItem[i].m_fadeInEffectPoint, m_ItemShowEffect, false);
        }
        m_getBtn.SetActive(true);
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_anniutishi_01_pop", m_getBtn, 0, "BG_ui_zhangjiedacheng", -1, null, false);
    }

    public void GetBtnOnClick()
    {
        UIManager.CloseUI(UIInfo.SectionRewardPanel);
        // Bit (section id - 1) marks a claimed reward. For example, section 3 checks bit 2. The
        // panel is closed before the check in both cases.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionReward,
            m_nMissionSectionIdOfUnGetReward - 1)) //检查是否已经领取过该章节奖励
        {
            MessageTipManager.ShowTips(11420);
        }
        else
        {
            Shark.CG_ReceiveMissionSectionReward_Ask req = new Shark.CG_ReceiveMissionSectionReward_Ask();
            NetworkSystem.Instance.SendMessage(req);
        }
    }
    public override void OnDisable()
    {
        // Removes the button hint effect that OnPanelScaleOver created under this group name.
        EffectManager.Instance.RemoveByGroupName("BG_ui_zhangjiedacheng");
    }

    public override void OnDestroy()
    {
        OnDisable();
    }
}
