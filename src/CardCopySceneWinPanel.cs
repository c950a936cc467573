/*
 * Win panel for a card copy scene. Init shows the evaluation grade, starts the parent's countdown
 * right away and runs InitBoxInfo, which adds a CardReward entry per reward at 0.2 second
 * intervals. A clicked CardReward fires Event_InitCardInfo with its card id. This panel listens
 * for that event while enabled and opens the card tips popup.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Shark;
using Games.Item;

public class CardCopySceneWinPanel : CopyEndBasePanel
{

    public UILabel m_currentTimeConsumeLabel;
    public UILabel m_expLabel;
    public UILabel m_MoneyLable;
    public UILabel ExitLabel;
    public UISprite m_CSevalue;
    
    public UIScrollView m_RewardView;
    public UIGrid m_RewardGrid;
    private GameObject itemRoot01;
    public GameObject m_Reward;
    public GameObject m_cardTipsPanel;
    private long m_telvarelHuaSum;
    private int m_telvarelHuaCouter;
    /// <summary>
    /// The grade index from PlayerDataPool selects one of these sprite names, so it must be 0 to 4.
    /// </summary>
    private string[] Evalue = new string[]{"S","A","B","C","D"};
   
   Games.LogicObj.Obj_MainPlayer vMainPlayer
	{
		get { return Singleton<ObjManager>.Instance.MainPlayer; }
	}

    /// <summary>
    /// OnEnable is called directly here so the card-info listener is registered as soon as the
    /// panel wakes.
    /// </summary>
    public override void Awake()
    {
        this.SetAttributes();
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);

        this.CheckAndAddComp<CardTipsPanel>(m_cardTipsPanel);
        this.OnEnable();
        this.CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    /// <summary>
    /// Slot order: objects 0 to 3 are the scroll view, grid, reward template and tips panel. Labels
    /// 0 to 3 are time, exp, money and exit. Sprite 0 is the grade.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList CListScript = this.GetAttrList();
    
        List<GameObject> GameObjList = CListScript.m_lstGameObj;
        m_RewardView = GameObjList[0].GetComponent<UIScrollView>();
        m_RewardGrid = GameObjList[1].GetComponent<UIGrid>();
        m_Reward = GameObjList[2];
        m_cardTipsPanel = GameObjList[3];

        List<UILabel> LabelList = CListScript.m_lstLabel;
        m_currentTimeConsumeLabel = LabelList[0];
        m_expLabel = LabelList[1];
        m_MoneyLable = LabelList[2];
        this.ExitLabel = LabelList[3];

        m_CSevalue = CListScript.m_lstSprite[0];

    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_InitCardInfo, ShowCardTipsPanel);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_InitCardInfo, ShowCardTipsPanel);
    }

    public void SetLeftEffect()
    {
    }
    /// <summary>
    /// The sum set by StartShowTelvarelHuaCount is shown in the time label, not the exp label, on
    /// the next update, and then the flag is cleared.
    /// </summary>
    public override void Update()
    {
        if (m_bIsOnShowTelvarelHuaCount )
        {
            m_currentTimeConsumeLabel.text = m_telvarelHuaSum.ToString();
            m_bIsOnShowTelvarelHuaCount = false;
        }
    }
    private void StartShowTelvarelHuaCount(long nSum)
    {
        m_telvarelHuaSum = nSum;
        m_telvarelHuaCouter = 0 ;
        m_bIsOnShowTelvarelHuaCount = true;
    }
    bool m_bIsOnShowTelvarelHuaCount = false;

    /// <summary>
    /// Handler for Event_InitCardInfo: it shows the tips object with a small-to-big pop and inits
    /// its CardTipsPanel with the clicked card id.
    /// </summary>
    public void ShowCardTipsPanel( int nCardId)
    {
        m_cardTipsPanel.gameObject.SetActive(true);
        UIAnimationUtil.AddPopUIAnimation((int)PopType.SmallToBig, m_cardTipsPanel.gameObject, false);
        this.CheckAndAddComp<CardTipsPanel>(m_cardTipsPanel).Init(nCardId);
    }
    
    /// <summary>
    /// Unlike the reveal-first panels, this one starts the countdown before the rewards appear.
    /// Info.Exp is written to the time label here and again by Update.
    /// </summary>
    public override void Init(PveCopyEndUI parent,object vObjMsg)
    {
        GC_CopySceneEnd Info = vObjMsg as GC_CopySceneEnd;
        if (Info == null)
        {
            return;
        }
        m_CSevalue.spriteName = Evalue[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion];
        SetLeftEffect();
        m_parent = parent;
        if (m_parent != null)
            m_parent.StartCountDown();
        StringBuilder vSbuilder = new StringBuilder();
        StartShowTelvarelHuaCount(Info.Exp);
        m_currentTimeConsumeLabel.text = Info.Exp.ToString();
       
        if (Info == null)
        {
            return;
        }
        m_RewardView.ResetPosition();
        StartCoroutineManager.inst.StartCoroutine(InitBoxInfo(Info));

    }
    /// <summary>
    /// Resets scroll position and clip offset to zero, then adds entries in message order. From the
    /// third row on (i = 10, 15, 20), the view moves up 80 per row: at i = 10, y is 80 and
    /// clipOffset.y is -80; at i = 15, they are 160 and -160.
    /// </summary>
    IEnumerator<WaitForSeconds> InitBoxInfo(GC_CopySceneEnd vMsg)
    {

        m_RewardView.transform.localPosition = new Vector3(0, 0, 0);
        m_RewardView.transform.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);
        NGUITools.HideChildren(m_RewardGrid,itemRoot01);
        for (int i = 0; i < vMsg.RewardItemId.Count; ++i)
        {
           
           
            if (i % 5 == 0 && i >= 10)
            {
                m_RewardView.transform.localPosition = new Vector3(0, (i / 5 - 1) * 80, 0);
                var yTemp = Vector2.zero;
                yTemp.y = -(i / 5 - 1) * 80;
                m_RewardView.transform.GetComponent<UIPanel>().clipOffset = yTemp;
            }
            var vObj = NGUITools.GetChild(m_RewardGrid.gameObject, itemRoot01, m_Reward);
            // Each entry gets a CardReward, which keeps the card id for the click-to-tips event.
            CardReward vScript = this.CheckAndAddComp<CardReward>(vObj);
            vScript.Init(vMsg.RewardItemId[i],vMsg.RewardItemCount[i]);
            var vEffPoint = vObj.transform.Find("EffectPoint").gameObject;
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_wupin_03_POP", vEffPoint.gameObject, 0, "BG_UI_baoxiang_01", 5000, null, false);

            GameManager.gameManager.SoundManager.PlaySoundEffect(21043, 1);
            m_RewardGrid.Reposition();

            yield return new WaitForSeconds(0.2f);
        }
       
    }

    /// <summary>
    /// Fills text 50403 from the client dictionary with the remaining seconds.
    /// </summary>
    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        UIManager.SetLabel(ExitLabel, StrDictionary.GetClientDictionaryString(50403, counter));
    }

    public override void CountDownEnd()
    {
        MaskOnClck();
    }

    /// <summary>
    /// A leader sends OptTriggerTransnmit and others send OptLeave; either way movement is
    /// cancelled and the parent closed.
    /// </summary>
    public override void MaskOnClck()
    {
        CG_OptOnCSEnd vMsg = new CG_OptOnCSEnd();
        if (vMainPlayer.IsTeamLeader())
        {
            vMsg.OptRequest = (int)CG_OptOnCSEnd.OptRequestType.OptTriggerTransnmit;
            NetworkSystem.Instance.SendMessage(vMsg);
        }
        else
        {
            vMsg.OptRequest = (int)CG_OptOnCSEnd.OptRequestType.OptLeave;
            NetworkSystem.Instance.SendMessage(vMsg);
        }
        vMainPlayer.CancelAllMoveOpt();
        if (m_parent != null)
        {
            m_parent.ClosePanel();
        }
    }
}
