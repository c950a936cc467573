/*
 * Shows the result panel at the end of an offline-competition copy scene and sends the player's
 * leave request. InitPanel runs when Event_OfflineCompetitionEndPanel fires with a GC_CopySceneEnd
 * message. It toggles the win and lose views, may show a rank label and raise
 * OfflineCompetionCurRank, lays out reward slots under m_itemRoot, then starts the countdown. A
 * one-second timer decrements m_counter, and CountDownEnd sends CG_OptOnCSEnd and closes the
 * panel, whether the countdown or the OK button triggers it.
 */
using UnityEngine;
using Shark;
using System.Collections.Generic;
using Games.Item;

public class OfflineCompetitionCopySceneEndPanel : ComponentBase
{
    private GameObject m_winPanel;
    private GameObject m_losePanel;
    private GameObject m_itemRoot;
    private GameObject m_ItemPre;
    private GameObject m_FailDesc;
    private UILabel m_RankUpLabel;
    private UILabel m_CountDownLabel;
    /// <summary>
    /// Computed once in Awake and passed to every reward slot's ChangeItem.
    /// </summary>
    private int m_BitNum = 0;
    /// <summary>
    /// Fallback countdown length in seconds, used when the current copy scene has no limit row.
    /// </summary>
    public const int COUNT_DOWN_TIME_DELAY = 10;//10s倒计时

    private void InitInspector()
    {
        AttributeList attrList = this.GetAttrList();
        List<GameObject> trList = attrList.m_lstGameObj;
        m_winPanel = trList[0];
        m_losePanel = trList[1];
        m_itemRoot = trList[2];
        m_ItemPre = trList[3];
        m_FailDesc = trList[4];

        List<UILabel> lbList = attrList.m_lstLabel;
        m_RankUpLabel = lbList[0];
        m_CountDownLabel = lbList[1];

        List<UIButton> uiBtnList = attrList.m_lstUIButton;
        uiBtnList[0].onClick.Add(new EventDelegate(OnOKBtnClick));

    }
    public override void Awake()
    {
        InitInspector();
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(22010);
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_OfflineCompetitionEndPanel, InitPanel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_OfflineCompetitionEndPanel, InitPanel);
    }

    private void InitPanel(GC_CopySceneEnd vMsg)
    {
        if (vMsg.IsSuccess)
        {
            m_winPanel.SetActive(true);
            m_losePanel.SetActive(false);
            
            // Only a win with PingJi 1 shows the rank text; the stored rank is overwritten only
            // when the new CopySceneParam is larger.
            if (vMsg.PingJi == 1)
            {
                this.m_RankUpLabel.gameObject.SetActive(true);
                this.m_FailDesc.SetActive(false);
                this.m_RankUpLabel.text = StrDictionary.GetClientDictionaryString(71423,vMsg.CopySceneParam);
                if (vMsg.CopySceneParam > GameManager.gameManager.PlayerDataPool.OfflineCompetionCurRank)
                {
                    GameManager.gameManager.PlayerDataPool.OfflineCompetionCurRank = vMsg.CopySceneParam;
                }
            }
            else
            {
                this.m_RankUpLabel.gameObject.SetActive(false);
                this.m_FailDesc.SetActive(true);
            }
        }
        else
        {
            m_winPanel.SetActive(false);
            m_losePanel.SetActive(true);
            this.m_RankUpLabel.gameObject.SetActive(false);
            this.m_FailDesc.SetActive(true);
        }

        // Only positive item ids get a slot. Existing children are reused in order, and the prefab
        // is instantiated only when the children run out. RewardItemCount is read at the same
        // index as RewardItemId.
        int iCountShowItem = 0;
        for (int i = 0; i < vMsg.RewardItemId.Count; i++)
        {
            if (vMsg.RewardItemId[i] > 0)
            {
                GameObject go_itor;
                if (iCountShowItem < this.m_itemRoot.transform.childCount)
                {
                    go_itor = this.m_itemRoot.transform.GetChild(iCountShowItem).gameObject;
                }
                else
                {
                    go_itor = NGUITools.AddChild(this.m_itemRoot, this.m_ItemPre);
                }

                if (!go_itor.activeSelf)
                {
                    go_itor.SetActive(true);
                }

                CItem itemCore = new CItem();
                itemCore.ItemId = vMsg.RewardItemId[i];
                itemCore.ItemCount = vMsg.RewardItemCount[i];
                UIItemCtrl goBagItemCtrl = this.CheckAndAddComp<UIItemCtrl>(go_itor);
                goBagItemCtrl.ChangeItem(itemCore, m_BitNum);
                goBagItemCtrl.SetBtnOnClickNoneBtn();

                iCountShowItem++;
            }
        }

        // Hides slots left over from an earlier result; with 5 children and 3 rewards, children 3
        // and 4 are hidden.
        for (int i = iCountShowItem; i < this.m_itemRoot.transform.childCount; i++)
        {
            this.m_itemRoot.transform.GetChild(i).gameObject.SetActive(false);
        }

        StartCountDown();
    }

    /// <summary>
    /// nTimeId holds the handle returned by CreateAndAddTimer; m_counter is the number of seconds
    /// left on the label.
    /// </summary>
    private int nTimeId = -1;
    private int m_counter = 0;
    public void StartCountDown()
    {

        Tab_CopySceneLimit limitTable = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);

        // The timer is created before the total is known; UpdateTime decrements whatever m_counter
        // holds when it fires.
        nTimeId = this.CreateAndAddTimer(0.0f, 1f, -1, false, UpdateTime);
        int totalTime=0;
        if (limitTable != null)
        {
            // WaitEndTime is in milliseconds and is converted by integer division: 15000 becomes
            // 15, or 11 for Id 57.
            totalTime = limitTable.WaitEndTime / 1000;
            if (limitTable.Id==57)
            {
                //特殊处理，第15关无限小于第14关是因为15关要多等待4秒，14关相关配置时间需要包含等待的时间，程序处理只能-4
                totalTime -= 4;
            }
        }
        else
            totalTime = COUNT_DOWN_TIME_DELAY;
        m_counter = totalTime;
        UpdateReturnBtnCountDownTxt(m_counter);
    }

    private void UpdateTime(object obj)
    {
        // CountDownEnd runs only when the counter hits exactly 0; a start of 10 ends after ten
        // ticks.
        m_counter--;
        UpdateReturnBtnCountDownTxt(m_counter);

        if (m_counter == 0)
        {
            CountDownEnd();
        }
    }

    public void UpdateReturnBtnCountDownTxt(int counter)
    {
        UIManager.SetLabel(this.m_CountDownLabel, StrDictionary.GetClientDictionaryString(50403, counter));
    }

    public void MaskOnClck()
    {
        CG_OptOnCSEnd send = new CG_OptOnCSEnd();
        send.OptRequest = 0;
        NetworkSystem.Instance.SendMessage(send);
    }

    /// <summary>
    /// The countdown and the OK button share this path, so both send the request and close the
    /// panel.
    /// </summary>
    public void CountDownEnd()
    {
        MaskOnClck();
        UIManager.CloseUI(UIInfo.OfflineCompetitionCopySceneEndPanel);
      
    }

    private void OnOKBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        CountDownEnd();
    }
}
