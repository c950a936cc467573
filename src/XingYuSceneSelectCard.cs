/*
 * Holds one flippable reward card that serves two owners. One is XingYuSceneSelect inside the copy
 * scene, the other is XingYuMopUpUILogic for sweeping, and InitItem picks between them through
 * m_isInCopyScene. OnSelectCard claims the owner's single pick, swaps the front texture and sends
 * CG_XingYuReward_Ask. UpdatePanel is later called by the owner; it fills this card from slot 0 of
 * the player's flip reward lists, assigns the other slots, and starts the owner's reveal
 * coroutine. BackTurnFront plays the flip animation used for cards that were not chosen.
 */
using System.Text;
using UnityEngine;
using Games.Item;
using Shark;

public class XingYuSceneSelectCard : ComponentBase
{
    int m_BitNum = 0;

    public bool bCanClick = true;
    public bool IsSelect = false;

    /// <summary>
    /// Assigned here but not read by any member.
    /// </summary>
    private string AWARDEffect = "XingYuAwardEffect";

    private UILabel m_Label;
    public UIItemCtrl m_SquarItem;
    public GameObject m_Back;
    public GameObject m_Front;

    private GameObject m_ItemRoot;
    private UITexture m_FrontTexture;
    public int m_index = -1;

    public Animator m_Anim;
    public TweenAlpha m_ScaleAlpha;
    //前后翻的动画
    public TweenScale m_FrontScale;
    public TweenScale m_BackScale;

    //在副本里面的调用
    private bool m_isInCopyScene = true;
    private XingYuSceneSelect m_Panel;
    //在扫荡里面调用
    private XingYuMopUpUILogic m_Panel_SaoDang;

    /// <summary>
    /// Components are bound by fixed positions in the attribute list plus a child named "Scale";
    /// the Back object's button is what triggers OnSelectCard.
    /// </summary>
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(12000);

        AttributeList comList = GetAttrList();
        m_Label = comList.m_lstGameObj[0].GetComponent<UILabel>();
        m_SquarItem = CheckAndAddComp<UIItemCtrl>(comList.m_lstGameObj[1]);
        m_Back = comList.m_lstGameObj[2];
        m_Front = comList.m_lstGameObj[3];
        m_ItemRoot = comList.m_lstGameObj[4];
        m_Anim = gameObject.GetComponent<Animator>();
        m_ScaleAlpha = gameObject.transform.Find("Scale").GetComponent<TweenAlpha>();
        m_FrontScale = m_Front.GetComponent<TweenScale>();
        m_BackScale = m_Back.GetComponent<TweenScale>();
        m_FrontTexture = m_Front.GetComponent<UITexture>();
        m_Back.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnSelectCard));
    }

    /// <summary>
    /// The back shrinks in x from 1 to 0 over 0.3s, then after a 0.3s delay the front grows from 0
    /// to 1, which reads as a flip.
    /// </summary>
    public void BackTurnFront()
    {
        m_Back.SetActive(true);

        m_FrontScale.from = new Vector3(0, 1, 1);
        m_FrontScale.duration = 0.3f;
        m_FrontScale.delay = 0.3f;
        m_FrontScale.to = new Vector3(1, 1, 1);
        m_FrontScale.ResetToBeginning();
        m_FrontScale.PlayForward();

        m_Front.SetActive(true);

        m_BackScale.from = new Vector3(1, 1, 1);
        m_BackScale.duration = 0.3f;
        m_BackScale.delay = 0;
        m_BackScale.to = new Vector3(0, 1, 1);
        m_BackScale.ResetToBeginning();
        m_BackScale.PlayForward();
        // Clearing first keeps repeated flips from stacking several SetBackScaleFalse callbacks;
        // the back is hidden once its shrink ends.
        m_BackScale.onFinished.Clear();
        m_BackScale.SetOnFinished(SetBackScaleFalse);
    }

    private void SetBackScaleFalse()
    {
        m_Back.SetActive(false);
    }

    public void InitItem(XingYuSceneSelect parent, int index)
    {
        m_isInCopyScene = true;
        m_Panel = parent;
        m_index = index;
    }

    public void InitItem(XingYuMopUpUILogic parent, int index)
    {
        m_isInCopyScene = false;
        m_Panel_SaoDang = parent;
        m_index = index;
    }

    //翻到打卡事件
    public void OnSelectCard()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The single-pick flag lives on the owning panel, so one card's pick blocks every other
        // card and the auto-pick timeout.
        bool isCanSelect = m_isInCopyScene ? !m_Panel.bHasSelectOne : !m_Panel_SaoDang.bHasSelectOne;
        if (bCanClick && isCanSelect)
        {
            bCanClick = false;
            

            if (m_isInCopyScene)
            {
                m_Panel.bHasSelectOne = true;
            }
            else
            {
                m_Panel_SaoDang.bHasSelectOne = true;
            }
            IsSelect = true;
            m_Back.SetActive(true);

            m_FrontScale.from = new Vector3(1, 1, 1);
            m_FrontScale.duration = 0.3f;
            m_FrontScale.delay = 0.3f;
            m_FrontScale.to = new Vector3(0, 1, 1);
            // The front is reset to full size and both tweens get reversed directions from
            // BackTurnFront: front 1 to 0, back 0 to 1.
            m_Front.transform.localScale = new Vector3(1, 1, 1);

            m_BackScale.from = new Vector3(0, 1, 1);
            m_BackScale.duration = 0.3f;
            m_BackScale.delay = 0;
            m_BackScale.to = new Vector3(1, 1, 1);

            // ChangeTexture runs after the texture loads, so MakePixelPerfect sizes the front to
            // the new image.
            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/XingYuScene/XingYuCopy_IsSelectCard", m_FrontTexture, ChangeTexture));

            //请求获取奖励
            CG_XingYuReward_Ask vMsg = new CG_XingYuReward_Ask();
            vMsg.Id = GameManager.gameManager.PlayerDataPool.XingYuAskRewardID;
            // Sent with the player's XingYuAskRewardID; the card shows nothing until UpdatePanel
            // is called later.
            vMsg.RewardType = 4;
            NetworkSystem.Instance.SendMessage(vMsg);
        }
    }

    public void UpdatePanel()
    {
        // The chosen card always shows list entry 0, and the owner spreads entries 1 and up across
        // the other cards.
        SetItemShow(0);
        if (m_isInCopyScene)
        {
            m_Panel.SetItemsShow(m_index);
            //播放特效
            m_Anim.enabled = true;
            AddAndProcessCoroutine(m_Panel.DelayShowOther());
        }
        else
        {
            m_Panel_SaoDang.SetItemsShow(m_index);
            AddAndProcessCoroutine(m_Panel_SaoDang.DelayShowOther());
        }

        }
        /// <summary>
        /// id indexes both XingYuFanPaiItemIDList and XingYuFanPaiItemNumList, so the lists must
        /// line up and hold an entry for each slot. The label reads as name, then "*", then count,
        /// and is set only when the item exists in Tab_CommonItem.
        /// </summary>
        public void SetItemShow(int id)
    {
        CItem item = new CItem();
        item.ItemId = GameManager.gameManager.PlayerDataPool.XingYuFanPaiItemIDList[id];
        m_SquarItem.ChangeItem(item, m_BitNum);
        m_SquarItem.SetBtnOnClickNoneBtnAndNoneGetPath();
        Tab_CommonItem tableitem = DataInstance<Tab_CommonItem>.Instance.GetDataById(item.ItemId);
        if (tableitem != null)
        {
            StringBuilder mStrBui = MyStrBuilder.Get();
            mStrBui.Append(tableitem.Name);
            mStrBui.Append("*");
            mStrBui.Append(GameManager.gameManager.PlayerDataPool.XingYuFanPaiItemNumList[id]);
            string text = mStrBui.ToString();
            MyStrBuilder.Recycle(mStrBui);
            m_Label.text = text;
        }
    }

    private void ChangeTexture()
    {
        m_FrontTexture.MakePixelPerfect();
    }
}
