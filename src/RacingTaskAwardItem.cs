/*
 * Shows one ticket bonus row in the racing task panel: a description with today's ticket count, a
 * grid of reward icons, and a claim, greyed or claimed state. The task panel calls InitInfo once
 * per Tab_XingYuTicketBonus row, and the claim button sends a reward request for the stored ID.
 */
using DG.Tweening.Core.Easing;
using Games.GlobeDefine;
using Games.Mission;
using Shark;
using UnityEngine;
using Random = UnityEngine.Random;

public class RacingTaskAwardItem : ComponentBase
{
    private UIGrid m_AwardList;
    private GameObject m_AwardItem;

    private UIScrollView m_AwardListPanel;

    private GameObject m_GotSprite;

    private GameObject m_GrayBtn;

    private UILabel m_DescLabel;
    private GameObject m_GetBtn;

    private int missionId;
    private int m_BitNum;

    public override void Awake()
    {
        InitInspector();
    }

    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        m_AwardList = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_AwardItem = attrList.m_lstGameObj[1];

        m_AwardListPanel = attrList.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_GotSprite = attrList.m_lstGameObj[3];
        m_GrayBtn = attrList.m_lstGameObj[4];
        m_DescLabel = attrList.m_lstLabel[0];

        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(GetBtnClick));
        m_GetBtn = attrList.m_lstUIButton[0].gameObject;
        // Display bit flags for item icons, read once here and passed to every ChangeItem call.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(18002);
    }

    public void InitInfo(Tab_XingYuTicketBonus _XingYuTicketBonus)
    {
        if (_XingYuTicketBonus == null)
            return;
        // Stored for GetBtnClick, which sends it with the claim request.
        missionId = _XingYuTicketBonus.ID;
        int menPiaoNum = GameManager.gameManager.XingYuRacingManager.DayGetMenPiao();
        m_DescLabel.text = string.Format(_XingYuTicketBonus.MissionDesc, menPiaoNum);
        int num = 0;
        for (int i = 0; i < _XingYuTicketBonus.RewardList.Count; i++)
        {
            // Reward entries with an item ID of zero or less are skipped, and num counts only the
            // icons shown, so pooled children are reused by position with no gaps. NumList is read
            // with the same index, so it must be at least as long as RewardList.
            if (_XingYuTicketBonus.RewardList[i] <= 0)
                continue;
            GameObject go = UITool.GetOrCreateGo(num, m_AwardList.transform, m_AwardItem);
            UIItemCtrl icd = CheckAndAddComp<UIItemCtrl>(go);
            Games.Item.CItem cItem = icd.Item;
            // Reuses the control's existing item if there is one, or else a new one; CleanUp
            // clears it before the fields are set.
            if (cItem == null)
            {
                cItem = new Games.Item.CItem();
            }

            cItem.CleanUp();
            cItem.ItemId = _XingYuTicketBonus.RewardList[i];
            cItem.ItemCount = _XingYuTicketBonus.NumList[i];
            icd.ChangeItem(cItem, m_BitNum);
            icd.SetBtnOnClickNoneBtn();
            num++;
        }

        // Hides pooled icons beyond num that remain from an earlier, longer reward list.
        UITool.SetChildActiveFalse(num, m_AwardList.transform);
        m_AwardList.Reposition();
        m_AwardListPanel.ResetPosition();
        bool isGot = GameManager.gameManager.XingYuRacingManager.IsGetMenPiaoRewardById(_XingYuTicketBonus.ID);
        m_GotSprite.SetActive(isGot);
        if (isGot)
        {
            if(m_GetBtn.activeSelf)m_GetBtn.SetActive(false);
            if(m_GrayBtn.activeSelf)m_GrayBtn.SetActive(false);
        }
        else
        {
            // An unclaimed row shows exactly one button: the claim button once today's tickets
            // reach Limit, the grey one otherwise. With Limit 50, 30 tickets show grey and 50 show
            // claim.
            m_GetBtn.SetActive(menPiaoNum >= _XingYuTicketBonus.Limit);
            m_GrayBtn.SetActive(menPiaoNum < _XingYuTicketBonus.Limit);
        }
    }

    private void GetBtnClick()
    {
        CG_XingYuReward_Ask message = new CG_XingYuReward_Ask();
        // Reward type 2 marks a ticket bonus claim; mission rows send type 1.
        message.RewardType = 2;
        message.Id = missionId;
        NetworkSystem.Instance.SendMessage(message);
    }
}
