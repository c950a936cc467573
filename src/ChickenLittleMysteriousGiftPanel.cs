/*
 * Shows the mysterious gift tiers: the current points, a progress slider, and for each tier its
 * item, required score and claim state. Awake renders from the points and statuses in the player
 * data pool. Each reward event from the server re-renders the panel with the points and statuses
 * it carries. The claim button sends a tier number parsed from its row's name. OnDestroy
 * unregisters the event and fires the red-point refresh event.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;
using UnityEngine.EventSystems;
using Games.Item;

public class ChickenLittleMysteriousGiftPanel : ComponentBase
{
    #region 组件
    private UISlider m_slider;
    private Transform m_itemRoot;
    private UILabel m_scoreLabel;
    #endregion

    private int m_score;
    private void GetAttr()
    {
        AttributeList attr = GetAttrList();
        m_slider = attr.m_lstGameObj[0].GetComponent<UISlider>();
        m_itemRoot = attr.m_lstGameObj[1].transform;
        m_scoreLabel = attr.m_lstLabel[0];
        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickCloseBtn));
    }

    private int m_BitNum = 0;
    public override void Awake()
    {
        // Computed once and passed to every item slot's ChangeItem.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(11700);
        GetAttr();
        InitPanel(GameManager.gameManager.PlayerDataPool.ChickenLittleGiftData.MysteryGiftPoint, GameManager.gameManager.PlayerDataPool.ChickenLittleGiftData.MysteryGiftRewardStatus);
        HandlerOnEnable();
    }

    private void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent<SMDChickenMysteryGift>(EEventType.Event_GetChickenLittleGiftReward, OnGetReward);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<SMDChickenMysteryGift>(EEventType.Event_GetChickenLittleGiftReward, OnGetReward);
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshChickenLittleMysteriousGiftRedPoint);
    }

    private void InitPanel(int myPoint, List<int> giftStates)
    {
        // Row 1 only gates rendering. None of its fields are read, and if it is missing the panel
        // is left as it was.
        Tab_ActivityChickenBase tab_ActivityChickenBase = DataInstance<Tab_ActivityChickenBase>.Instance.GetDataById(1);
        if (tab_ActivityChickenBase != null)
        {
            m_score = myPoint;
            m_scoreLabel.text = m_score.ToString();
            List<Tab_ActivityChickenGift> listGiftData = DataInstance<Tab_ActivityChickenGift>.Instance.ListData;
            List<Tab_ActivityChickenGift> targetGiftDatas=new List<Tab_ActivityChickenGift>();
            targetGiftDatas.Clear();
            //按250级前和250级后选取礼包
            int serverLevel = GameManager.gameManager.PlayerDataPool.ServerLevel;
            
            // Tiers are chosen by ID % 1000: 250 when the server level is 250 or higher, otherwise
            // 0. Example: 3250 is picked at level 250 or above, 3000 below it, and 3100 in neither
            // case.
            for (int i = 0; i < listGiftData.Count; i++)
            {
                if (serverLevel>=250)
                {
                    if (listGiftData[i].ID%1000==250)
                    {
                        targetGiftDatas.Add(listGiftData[i]);
                    }
                    
                }
                else
                {
                    if (listGiftData[i].ID%1000==0)
                    {
                        targetGiftDatas.Add(listGiftData[i]);
                    }
                }
            }

            if (targetGiftDatas.Count > 0)
            {
                // Progress is the points divided by the Score of the last chosen tier in table
                // order. Example: 300 points against a last tier of 600 gives 0.5.
                m_slider.value = (float)m_score / targetGiftDatas[targetGiftDatas.Count - 1].Score;
                // Child i is paired with targetGiftDatas[i] and giftStates[i], so both lists need
                // an entry for every child.
                for (int i = 0; i < m_itemRoot.childCount; i++)
                {
                    Transform item = m_itemRoot.GetChild(i);
                    Transform tempTrans = item.Find("SquareItemBig");
                    if (tempTrans != null)
                    {
                        UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(tempTrans.gameObject);
                        CItem iitem = new CItem();
                        // The slot shows the first item of the tier's bonus row, with a count of
                        // 1.
                        iitem.ItemId = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(targetGiftDatas[i].BonusIndex).ItemIDList[0];
                        iitem.ItemCount = 1;
                        itemCtrl.ChangeItem(iitem, m_BitNum);
                        itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                    }
                    tempTrans = item.Find("Score");
                    if (tempTrans != null)
                    {
                        tempTrans.GetComponent<UILabel>().text = targetGiftDatas[i].Score.ToString();
                    }

                    tempTrans = item.Find("Btns");
                    if (tempTrans != null)
                    {
                        // Status 1 shows AlreadyGet. Otherwise LingQuBtn shows when the points
                        // reach the tier score and NotReach shows when they do not. Example: with
                        // 300 points, an unclaimed 200 tier shows the button and a 500 tier shows
                        // NotReach.
                        int status = giftStates[i]; //1表示已领取
                        Transform targetTrans = tempTrans.Find("AlreadyGet");
                        if (targetTrans != null)
                        {
                            targetTrans.gameObject.SetActive(status == 1);
                        }

                        bool isReach = m_score >= targetGiftDatas[i].Score; //是否达成领取条件（积分达到要求值）
                        targetTrans = tempTrans.Find("LingQuBtn");
                        if (targetTrans != null)
                        {
                            if (status == 1) //已领取
                            {
                                isReach = false;
                            }
                            targetTrans.gameObject.SetActive(isReach);
                            // The handler is assigned rather than added, so re-rendering does not
                            // stack handlers on the button.
                            UIEventListener.Get(targetTrans.gameObject).onClick = OnClickGetBtn;
                        }
                        
                        targetTrans = tempTrans.Find("NotReach");
                        if (targetTrans!=null)
                        {
                            if (status==1)
                            {
                                targetTrans.gameObject.SetActive(false);
                            }
                            else
                            {
                                targetTrans.gameObject.SetActive(!isReach);
                            }
                        }
                    }
                }
            }
        }
    }

    private void OnGetReward(SMDChickenMysteryGift smdData)
    {
        InitPanel(smdData.MysteryGiftPoint, smdData.MysteryGiftRewardStatus);
    }

    //领取积分礼包奖励
    private void OnClickGetBtn(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_RewardChickenLittleGift msg = new CG_RewardChickenLittleGift();
        // The button's grandparent is the tier row, whose name must be an integer; int.Parse
        // throws otherwise.
        msg.RewardLevel = int.Parse(go.transform.parent.parent.name);
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void OnClickCloseBtn()
    {
        // Closing the panel runs OnDestroy, which refreshes the gift red point.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(UIInfo.ChickenLittleMysteriousGift);
    }
}
