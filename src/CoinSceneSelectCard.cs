/*
 * Drives one face-down reward card. Awake binds its faces, tweens and item icon from the attribute
 * list, and InitItem fills it from an award row and stores the owning CoinSceneSelect. The flip
 * methods shrink one face's X scale to zero while the other grows back after a 0.3 second delay.
 * Clicking the back face calls OnSelectCard, which sends the choice to the server and starts the
 * panel's DelayShowOther.
 */
using Shark;
using System.Text;
using Games.Item;
using UnityEngine;


public class CoinSceneSelectCard : ComponentBase
{
    #region 相关参数
    private int m_BitNum = 0;
    #endregion
    #region 初始化

    private UILabel m_Label;
    public UIItemCtrl m_SquarItem;

    public GameObject m_Back;
    public GameObject m_Front;
    private GameObject m_ItemRoot;
    private UITexture m_FrontTexture;
    public TweenPosition m_Self;
    public Animator m_Anim;
    public TweenAlpha m_ScaleAlpha;
    public TweenPosition m_ScalePos;

    public TweenScale m_FrontScale, m_BackScale;

    public UITexture m_FrontAlpha, m_BackAlpha;
    //奖励可领取
    public bool bCanClick = true;

    public int m_itemId;

    //道具指定根节点,用于过度UIGrid事件期间挂接
    public GameObject itemRoot01;

    CoinSceneSelect m_Panel;

    public bool IsSelect = false;

    public override void Awake()
    {
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(12000);
        
        AttributeList attrList = GetAttrList();
        m_Label = attrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_SquarItem = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[1]);
        m_Back = attrList.m_lstGameObj[2];
        m_Front = attrList.m_lstGameObj[3];
        m_ItemRoot = attrList.m_lstGameObj[4];
        // m_Self is the position tween the panel retargets to shuffle cards; m_ScaleAlpha and
        // m_ScalePos sit on its child named "Scale" and are played by the panel for the intro.
        m_Self = attrList.m_lstGameObj[5].GetComponent<TweenPosition>();
        m_Anim = m_Self.GetComponent<Animator>();
        m_ScaleAlpha = attrList.m_lstGameObj[5].gameObject.transform.Find("Scale").GetComponent<TweenAlpha>();
        m_ScalePos = attrList.m_lstGameObj[5].gameObject.transform.Find("Scale").GetComponent<TweenPosition>();

        m_FrontScale = m_Front.GetComponent<TweenScale>();
        m_BackScale = m_Back.GetComponent<TweenScale>();
        m_FrontAlpha = m_Front.GetComponent<UITexture>();
        m_BackAlpha = m_Back.GetComponent<UITexture>();

        m_FrontTexture = m_Front.GetComponent<UITexture>();
        m_Back.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnSelectCard));
    }

    //翻到正面
    public void BackTurnFront()
    {
        // The back shrinks at once and SetBackScaleFalse deactivates it when that tween finishes;
        // the front grows over 0.3 seconds after a 0.3 second delay, so both faces never show at
        // full width together.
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
        m_BackScale.onFinished.Clear();
        m_BackScale.SetOnFinished(SetBackScaleFalse);


    }
    //翻到背面
    public void FrontTurnBack()
    {
        // The back's finish callback is cleared so the SetBackScaleFalse hook left by
        // BackTurnFront does not hide the back after it grows; the front stays active, only scaled
        // to zero width.
        m_FrontScale.from = new Vector3(1, 1, 1);
        m_FrontScale.duration = 0.3f;
        m_FrontScale.delay = 0;
        m_FrontScale.to = new Vector3(0, 1, 1);
        m_FrontScale.ResetToBeginning();
        m_FrontScale.PlayForward();
        m_BackScale.onFinished.Clear();
        m_BackScale.from = new Vector3(0, 1, 1);
        m_BackScale.duration = 0.3f;
        m_BackScale.delay = 0.3f;
        m_BackScale.to = new Vector3(1, 1, 1);
        m_BackScale.ResetToBeginning();
        m_BackScale.PlayForward();
        m_Back.SetActive(true);
    }

    //设置状态
    private void SetBackScaleFalse()
    {
        m_Back.SetActive(false);
    }
    private void SetFrontScaleFalse()
    {
        m_Front.SetActive(false);
    }
    //设置数据
    public void InitItem(Tab_GoldCopyAward vData, CItem item, CoinSceneSelect parent)
    {
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        m_Panel = parent;
        m_itemId = item.ItemId;
        m_SquarItem.ChangeItem(item, m_BitNum);
        m_SquarItem.SetBtnOnClickNoneBtnAndNoneGetPath();
        Tab_CommonItem commonData = DataInstance<Tab_CommonItem>.Instance.GetDataById(item.ItemId);
        if (null == commonData) return;
        // The label reads the item name, an asterisk and the row's ItemNum, e.g. "Name*5"; the
        // pooled builder is turned into a string before it is recycled. Without a Tab_CommonItem
        // row the label keeps its old text, though the panel and item id are already stored.
        StringBuilder stb = MyStrBuilder.Get();
        stb.Append(commonData.Name);//类型
        stb.Append("*");
        stb.Append(vData.ItemNum);//数量
        string str = stb.ToString();
        MyStrBuilder.Recycle(stb);
        m_Label.text = str;
    }
    #endregion

    #region 翻开卡片
    public void OnSelectCard()
    {
        // The sound plays on every click, including one that is then ignored.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        // A pick is accepted only while this card is clickable and the panel has not yet recorded
        // any pick.
        if (bCanClick == true && m_Panel.bHasSelectOne == false)
        {
            m_Back.SetActive(true);
            // The scale tweens are configured here but PlayForward is not called; m_Anim is
            // enabled instead.
            m_FrontScale.from = new Vector3(1, 1, 1);
            m_FrontScale.duration = 0.3f;
            m_FrontScale.delay = 0.3f;
            m_FrontScale.to = new Vector3(0, 1, 1);

            m_Front.transform.localScale = new Vector3(1, 1, 1);
            m_Front.SetActive(true);
            m_BackScale.from = new Vector3(0, 1, 1);
            m_BackScale.duration = 0.3f;
            m_BackScale.delay = 0;
            m_BackScale.to = new Vector3(1, 1, 1);
            m_Anim.enabled = true;


            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/CoinScene/CoinCopy_IsSelectCard", m_FrontTexture, ChangeTexture));
            CG_ChooseGoldMoney req = new CG_ChooseGoldMoney();
            req.ChooseType = m_itemId;
            NetworkSystem.Instance.SendMessage(req);
            // The panel reads IsSelect to set bHasSelectOne, and DelayShowOther uses it to leave
            // this card face as it is; clearing bCanClick makes a second click do nothing.
            IsSelect = true;//判断翻开的是哪一张
            bCanClick = false;
            AddAndProcessCoroutine(m_Panel.DelayShowOther());
        }
    }

    private void ChangeTexture()
    {
        m_FrontTexture.MakePixelPerfect();
    }
    #endregion

}
