/*
 * Panel for one book of a levelled unlock system: Init(id) shows its name, description, icon,
 * current attributes, next-level gains and costs, and at max level hides the upgrade controls. The
 * left and right buttons step through the unlocked books of the quality last given to
 * SetCurQuality and call Init again. The level-up button checks the balance of the chosen payment,
 * money or card score, which is picked through two select icons, and then sends a network request.
 * Init also runs on Event_UpdateUnLockExpandPanel while the panel is enabled, and LastId and
 * LastLevel let it play an effect when the same book's level rises. ShowAttr opens an
 * unlock-attribute tip, and Update closes it when a press or new touch lands outside its
 * background and container.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class UnLockCardExpandPanel : ComponentBase
{
    /// <summary>
    /// Read once when the component is created; it supplies the unlocked level of each book and the
    /// red point check.
    /// </summary>
    CardExpandData CardExpandData = GameManager.gameManager.PlayerDataPool.CardExpandData;
    /// <summary>
    /// Ids of the current quality's books whose level is above zero, in table order; rebuilt by
    /// SetCurQuality and used for left and right navigation.
    /// </summary>
    List<int> m_CurQualityUnLockBookList = new List<int>();

    /// <summary>
    /// Four attribute rows, indexed by the attribute's position in the level table: names, current
    /// values and the increases to the next level.
    /// </summary>
    UILabel[] m_NameAttr   = new UILabel[4];
    UILabel[] m_CurAttr    = new UILabel[4];
    UILabel[] m_NextAttr   = new UILabel[4];

    /// <summary>
    /// Name and value labels of the four rows in the unlock-attribute tip filled by ShowAttr.
    /// </summary>
    UILabel[] m_LockNameArr = new UILabel[4];
    UILabel[] m_LockValueArr = new UILabel[4];

    /// <summary>
    /// The max-level branch hides all five arrows, while the next-level branch shows one arrow per
    /// attribute value.
    /// </summary>
    GameObject[] m_ArowArr = new GameObject[5];
    GameObject[] m_shuxingEffectArr = new GameObject[5];

    private UIModel m_BookModel = null;

    /// <summary>
    /// Id of the book shown. LastId and LastLevel keep the book and level of the previous Init, so
    /// a level gain on the same book can be detected.
    /// </summary>
    private int Id;
    private int LastId;
    private int LastLevel;

    private UILabel m_Name;
    private UILabel m_Desc;
    private UILabel m_NeedLabel1;
    private UILabel m_NeedLabel2;
    private UISprite m_Icon;
    private UISprite m_NeedIcon;

    private GameObject m_NeedBtn1;
    private GameObject m_NeedBtn2;
    private GameObject m_SelectIcon1;
    private GameObject m_SelectIcon2;
    private GameObject m_BtnRedPoint;
    private GameObject m_LevelUpBtn;
    private GameObject m_AttrRoot4;
    private GameObject m_MaxIcon;
    private GameObject m_LeftBtn;
    private GameObject m_RightBtn;
    private GameObject m_TipAttrPanel;
    private GameObject m_BG;
    private GameObject m_Container;
    private GameObject m_NeedBtnBg1;
    private GameObject m_NeedBtnBg2;

    private UILabel m_CurLevelLabel;
    private UILabel m_NextLevelLabel;

    private TweenAlpha m_TweenAlpha;
    private TweenScale m_TweenScale;

    private UIPanel m_AlphaPanel;

    /// <summary>
    /// True while the attribute tip is open; Update checks input only then.
    /// </summary>
    private bool ShowAttrPanel;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();

        // Slots in the object, sprite, label and button lists are mapped by fixed index, so the
        // prefab must keep this order.
        m_ArowArr[0] = attrList.m_lstGameObj[0];
        m_ArowArr[1] = attrList.m_lstGameObj[1];
        m_ArowArr[2] = attrList.m_lstGameObj[2];
        m_ArowArr[3] = attrList.m_lstGameObj[3];

        m_NeedBtn2 = attrList.m_lstGameObj[4];
        m_SelectIcon1 = attrList.m_lstGameObj[5];
        m_SelectIcon2 = attrList.m_lstGameObj[6];

        m_NeedBtn1 = attrList.m_lstGameObj[7];
        // The book model on slot 8 is used by InitBookModel and UpdateBookModelColor.
        m_BookModel = CheckAndAddComp<UIModel>(attrList.m_lstGameObj[8]);

        m_TweenAlpha = attrList.m_lstGameObj[9].GetComponent<TweenAlpha>();
        // Slot 9 carries both the alpha tween and the panel whose alpha CloseBtnClick resets to 0.
        m_AlphaPanel = attrList.m_lstGameObj[9].GetComponent<UIPanel>();

        m_BtnRedPoint = attrList.m_lstGameObj[10];
        m_LevelUpBtn = attrList.m_lstGameObj[11];

        m_ArowArr[4] = attrList.m_lstGameObj[12];
        m_AttrRoot4 = attrList.m_lstGameObj[13];
        m_MaxIcon = attrList.m_lstGameObj[14];

        m_LeftBtn = attrList.m_lstGameObj[15];
        m_RightBtn = attrList.m_lstGameObj[16];
        m_TipAttrPanel = attrList.m_lstGameObj[17];
        m_BG = attrList.m_lstGameObj[18];
        m_Container = attrList.m_lstGameObj[19];

        m_TweenScale = attrList.m_lstGameObj[20].GetComponent<TweenScale>();

        m_NeedBtnBg1 = attrList.m_lstGameObj[21];
        m_NeedBtnBg2 = attrList.m_lstGameObj[22];
        m_shuxingEffectArr[0] = attrList.m_lstGameObj[23];
        m_shuxingEffectArr[1] = attrList.m_lstGameObj[24];
        m_shuxingEffectArr[2] = attrList.m_lstGameObj[25];
        m_shuxingEffectArr[3] = attrList.m_lstGameObj[26];
        m_Icon = attrList.m_lstSprite[0];
        m_NeedIcon = attrList.m_lstSprite[1];

        m_Name = attrList.m_lstLabel[0];
        m_Desc = attrList.m_lstLabel[1];

        m_NameAttr[0] = attrList.m_lstLabel[2];
        m_NameAttr[1] = attrList.m_lstLabel[3];
        m_NameAttr[2] = attrList.m_lstLabel[4];
        m_NameAttr[3] = attrList.m_lstLabel[5];

        m_CurAttr[0] = attrList.m_lstLabel[6];
        m_CurAttr[1] = attrList.m_lstLabel[7];
        m_CurAttr[2] = attrList.m_lstLabel[8];
        m_CurAttr[3] = attrList.m_lstLabel[9];

        m_NextAttr[0] = attrList.m_lstLabel[10];
        m_NextAttr[1] = attrList.m_lstLabel[11];
        m_NextAttr[2] = attrList.m_lstLabel[12];
        m_NextAttr[3] = attrList.m_lstLabel[13];

        
        m_NeedLabel1 = attrList.m_lstLabel[14];
        m_NeedLabel2 = attrList.m_lstLabel[15];
        m_CurLevelLabel = attrList.m_lstLabel[16];
        m_NextLevelLabel = attrList.m_lstLabel[17];

        m_LockNameArr[0] = attrList.m_lstLabel[18];
        m_LockNameArr[1] = attrList.m_lstLabel[19];
        m_LockNameArr[2] = attrList.m_lstLabel[20];
        m_LockNameArr[3] = attrList.m_lstLabel[21];

        m_LockValueArr[0] = attrList.m_lstLabel[22];
        m_LockValueArr[1] = attrList.m_lstLabel[23];
        m_LockValueArr[2] = attrList.m_lstLabel[24];
        m_LockValueArr[3] = attrList.m_lstLabel[25];
        
        // Buttons 0 to 6 map to close, the two cost choices, level up, the attribute tip, and left
        // and right.
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseBtnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(NeedBtn1Click));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(NeedBtn2Click));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(LevelUpBtnClick));
        attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(ShowAttr));
        attrList.m_lstUIButton[5].onClick.Add(new EventDelegate(LeftBtnClick));
        attrList.m_lstUIButton[6].onClick.Add(new EventDelegate(RightBtnClick));


        // 定时器,UpdateFrame
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnEnable()
    {
        // The two events reach Init and UpdateBookModelColor only while the panel is enabled,
        // because each registration is removed again in OnDisable.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateUnLockExpandPanel, Init);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateBookItemChain, UpdateBookModelColor);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateUnLockExpandPanel, Init);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateBookItemChain, UpdateBookModelColor);
    }

    /// <summary>
    /// UpdateFrame->1
    /// </summary>
    public override void Update()
    {
        // Input is checked only while the attribute tip is open.
        if (ShowAttrPanel)
        {
            CheckToClose();
        }
    }




    public void Init(int id)
    {
        Id = id;
        
        // Runs after Id is set, because the buttons compare against the new Id. SetCurQuality must
        // have filled the list first, or the buttons keep their old state.
        UpdateLeftAndRightBtn();

        Tab_XianYuZhiYiBase tabXYZYBaseInfo = DataInstance<Tab_XianYuZhiYiBase>.Instance.GetDataById(id);
        UIManager.SetLabel(m_Name, tabXYZYBaseInfo.Name);
        UIManager.SetLabel(m_Desc, StrDictionary.GetClientDictionaryString(tabXYZYBaseInfo.DescId));
        UIManager.SetSprite(m_Icon, tabXYZYBaseInfo.IconName);

        // 播放属性提升动画
        int lv = this.CardExpandData.GetUnLockBookLevel(id);
        // The effect plays only when the same book is refreshed at a higher level. For example,
        // LastId 3 at level 4 followed by Init(3) at level 5 plays it, while switching books or
        // the first show does not.
        if (id == LastId &&  lv > LastLevel)
        {
            for (int i = 0; i < m_shuxingEffectArr.Length; i++)
            {
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_shuxingtisheng_01_tip", m_shuxingEffectArr[i], 0, "shuxingtisheng", 1000);
            }
        }
        UIManager.SetLabel(m_CurLevelLabel, lv.ToString());
        // Level rows are keyed as id*1000+level; for example, book 12 at level 3 gives 12003, and
        // the next level's row is that key plus one. Levels must stay below 1000 so that keys of
        // different books do not overlap.
        Tab_XianYuZhiYiLevelUp tabXYZYLevelUpInfo = DataInstance<Tab_XianYuZhiYiLevelUp>.Instance.GetDataById(id * 1000 + lv);
        if (tabXYZYLevelUpInfo != null)
        {
            // AttrIdList must have at least four entries because index 3 is read; -1 there marks a
            // book with three attributes and hides the fourth row.
            if (tabXYZYLevelUpInfo.AttrIdList[3] == -1)
            {
                m_AttrRoot4.SetActive(false);
            }
            else
            {
                m_AttrRoot4.SetActive(true);
            }

            // Both table lists must have at most four entries to fit the four label slots.
            for (int i = 0; i < tabXYZYLevelUpInfo.AttrIdList.Count; i++)
            {
                UIManager.SetLabel(m_NameAttr[i], StrDictionary.GetClientDictionaryString(tabXYZYLevelUpInfo.AttrIdList[i]).FormatAttrStr("："));
            }
            for (int i = 0; i < tabXYZYLevelUpInfo.AttrValueList.Count; i++)
            {
                UIManager.SetLabel(m_CurAttr[i], tabXYZYLevelUpInfo.AttrValueList[i].ToString());
            }

            // When neither option is selected, as on the first show, the first cost option is
            // chosen.
            if (m_SelectIcon1.activeSelf == false && m_SelectIcon2.activeSelf == false)
            {
                m_SelectIcon1.SetActive(true);
            }
        }

        Tab_XianYuZhiYiLevelUp tabXYZYLevelUpInfoNext = DataInstance<Tab_XianYuZhiYiLevelUp>.Instance.GetDataById(id * 1000 + lv + 1);
        if (tabXYZYLevelUpInfoNext != null)
        {
            m_NeedBtn1.SetActive(true);
            m_LevelUpBtn.SetActive(true);
            m_MaxIcon.SetActive(false);
            m_NextLevelLabel.gameObject.SetActive(true);


            System.Text.StringBuilder sb = MyStrBuilder.Get();
            // An NGUI colour tag is prefixed to the next level number.
            sb.Append("[058523]");
            sb.Append(lv + 1);
            string txt = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(m_NextLevelLabel, txt);

            

            long nCurNum = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)tabXYZYLevelUpInfoNext.CostMoneyType);
            sb = MyStrBuilder.Get();
            // The owned amount takes the first colour tag when it is below the cost and the second
            // otherwise; [-] closes the tag before "/cost". For example, 80 owned against a cost
            // of 100 shows 80/100 with 80 in the shortfall colour.
            sb.Append(nCurNum < tabXYZYLevelUpInfoNext.CostMoneyNum ? "[FF3C22]" : "[058523]");
            sb.Append(nCurNum);
            sb.Append("[-][2F3032]/");
            sb.Append(tabXYZYLevelUpInfoNext.CostMoneyNum);
            string textRich = sb.ToString();
            MyStrBuilder.Recycle(sb);

            UIManager.SetLabel(m_NeedLabel1, textRich);

            // Chooses the currency icon for money types 52 to 55; any other type keeps the icon
            // already set.
            switch ((int)tabXYZYLevelUpInfoNext.CostMoneyType)
            {
                case 52:
                    UIManager.SetSprite(m_NeedIcon, "gold_056");
                    break;
                case 53:
                    UIManager.SetSprite(m_NeedIcon, "gold_057");
                    break;
                case 54:
                    UIManager.SetSprite(m_NeedIcon, "gold_058");
                    break;
                case 55:
                    UIManager.SetSprite(m_NeedIcon, "gold_059");
                    break;
            }
            // Each increase is the next value minus the current one, so 150 next against 120 now
            // shows +30. The current-level row must exist and hold at least as many values.
            for (int i = 0; i < tabXYZYLevelUpInfoNext.AttrValueList.Count; i++)
            {
                m_ArowArr[i].gameObject.SetActive(true);
                m_NextAttr[i].gameObject.SetActive(true);
                
                sb = MyStrBuilder.Get();
                sb.Append("[058523]+");
                sb.Append(tabXYZYLevelUpInfoNext.AttrValueList[i] - tabXYZYLevelUpInfo.AttrValueList[i]);
                string textAttr = sb.ToString();
                MyStrBuilder.Recycle(sb);
                UIManager.SetLabel(m_NextAttr[i], textAttr);
            }

            // A card score of -1 means this level can only be paid with money, so the card-score
            // button and the first option's background are hidden.
            if (tabXYZYLevelUpInfoNext.CostCardScore == -1)
            {
                m_SelectIcon1.GetComponent<UISprite>().enabled = false;
                // Moves the selection back to the first option, even when the second was chosen
                // for an earlier book, as this level can only be paid with money.
                m_SelectIcon1.SetActive(true);
                m_SelectIcon2.SetActive(false);

                m_NeedBtnBg1.SetActive(false);
                m_NeedBtn2.SetActive(false);
            }
            else
            {
                // The card-score balance is shown the same way as the money cost, against
                // CostCardScore.
                long nCurNum2 = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)MoneyType.CardJFJBScore);

                sb = MyStrBuilder.Get();
                sb.Append(nCurNum2 < tabXYZYLevelUpInfoNext.CostCardScore ? "[FF3C22]" : "[058523]");
                sb.Append(nCurNum2);
                sb.Append("[-][2F3032]/");
                sb.Append(tabXYZYLevelUpInfoNext.CostCardScore);
                string textRich2 = sb.ToString();
                MyStrBuilder.Recycle(sb);
                UIManager.SetLabel(m_NeedLabel2, textRich2);

                m_NeedBtnBg1.SetActive(true);
                m_SelectIcon1.GetComponent<UISprite>().enabled = true;
                m_NeedBtn2.SetActive(true);
                // Keeps the card-score choice if it was already active; otherwise it selects
                // money.
                if (m_SelectIcon2.activeSelf == false)
                {
                    m_SelectIcon1.SetActive(true);
                    m_SelectIcon2.SetActive(false);
                }
            }
        }
        else
        {
            // No next-level row means max level: the cost buttons and level-up button are hidden,
            // the max icon is shown, and all next-value labels and arrows are hidden.
            m_NeedBtn1.SetActive(false);
            m_NeedBtn2.SetActive(false);
            m_LevelUpBtn.SetActive(false);
            m_MaxIcon.SetActive(true);
            m_NextLevelLabel.gameObject.SetActive(false);

            for (int i = 0; i < m_NextAttr.Length; i++)
            {
                m_NextAttr[i].gameObject.SetActive(false);
            }
            for (int i = 0; i < m_ArowArr.Length; i++)
            {
                m_ArowArr[i].gameObject.SetActive(false);
            }
        }

        // The red point on the level-up button follows the card data's check for this book.
        m_BtnRedPoint.SetActive(CardExpandData.CheckRedPointOfBookLevelUp(id));

        // Stored last, after the effect check above, so the next Init compares against this call's
        // book and level.
        LastId = Id;
        LastLevel = lv;
    }

    public void InitBookModel()
    {
        // Uses the current Id, so Init must run first; if the model row is missing, only the
        // tweens play.
        Tab_XianYuZhiYiBase tabXYZYBaseInfo = DataInstance<Tab_XianYuZhiYiBase>.Instance.GetDataById(Id);
        Tab_CharModel tabCharModelInfo = DataInstance<Tab_CharModel>.Instance.GetDataById((int)tabXYZYBaseInfo.ModelId);
        if (tabCharModelInfo != null)
        {
            m_BookModel.gameObject.name = tabXYZYBaseInfo.ModelId.ToString();
            m_BookModel.ShowUIModel(tabCharModelInfo.ResPath, tabXYZYBaseInfo.UnLockModelId, tabXYZYBaseInfo.ModelId, false);
        }

        // The alpha tween plays forward from its current state, while the scale tween restarts
        // from its beginning each time.
        m_TweenAlpha.PlayForward();
        m_TweenScale.ResetToBeginning();
        m_TweenScale.PlayForward();
    }

    private void UpdateBookModelColor(int id)
    {
        // The id argument is not read; every skinned mesh under the model, inactive ones included,
        // gets the GrayRange shader property set to 0.
        MaterialPropertyBlock mpb = new MaterialPropertyBlock();
        SkinnedMeshRenderer[] smArray = m_BookModel.transform.GetComponentsInChildren<SkinnedMeshRenderer>(true);
        for (int i = 0; i < smArray.Length; i++)
        {
            // The existing block is read first so that other per-renderer properties survive when
            // the block is set back.
            smArray[i].GetPropertyBlock(mpb);
            mpb.SetFloat(ShaderProp.GrayRange, 0);
            smArray[i].SetPropertyBlock(mpb);
        }
    }

    /// <summary>
    /// 设置当前品质类型，用于更新左右按钮
    /// </summary>
    /// <param name="quality"></param>
    public void SetCurQuality(int quality)
    {
        // Rebuilt from scratch: the chapter row for this quality lists book ids, and only books
        // with a level above zero are kept, in table order. Call it before Init so navigation
        // matches the quality.
        m_CurQualityUnLockBookList.Clear();
        List<int> bookIdList = DataInstance<Tab_XianYuZhiYiChapterBase>.Instance.GetDataById(quality).BookIDList;
        for (int i = 0; i < bookIdList.Count; i++)
        {
            if (this.CardExpandData.GetUnLockBookLevel(bookIdList[i]) > 0)
            {
                m_CurQualityUnLockBookList.Add(bookIdList[i]);
            }
        }
    }

    /// <summary>
    /// An empty list leaves both buttons as they were, and one book hides both. Otherwise the first
    /// book hides left, the last hides right, and any book in between shows both.
    /// </summary>
    private void UpdateLeftAndRightBtn()
    {
        if (m_CurQualityUnLockBookList.Count == 1)
        {
            m_LeftBtn.SetActive(false);
            m_RightBtn.SetActive(false);
        }
        if (m_CurQualityUnLockBookList.Count > 1)
        {
            if (m_CurQualityUnLockBookList[0] == Id)
            {
                m_LeftBtn.SetActive(false);
                m_RightBtn.SetActive(true);
            }
            else if (m_CurQualityUnLockBookList[m_CurQualityUnLockBookList.Count - 1] == Id)
            {
                m_LeftBtn.SetActive(true);
                m_RightBtn.SetActive(false);
            }
            else
            {
                m_LeftBtn.SetActive(true);
                m_RightBtn.SetActive(true);
            }
        }
    }

    private void LeftBtnClick()
    {
        // Wraps from the first book to the last; otherwise it steps back one. Id must be in the
        // list for IndexOf to find its position.
        if (m_CurQualityUnLockBookList.Count > 1)
        {
            if (m_CurQualityUnLockBookList[0] == Id)
            {
                Init(m_CurQualityUnLockBookList[m_CurQualityUnLockBookList.Count - 1]);
            }
            else
            {
                Init(m_CurQualityUnLockBookList[m_CurQualityUnLockBookList.IndexOf(Id) - 1]);
            }
        }
    }

    private void RightBtnClick()
    {
        if (m_CurQualityUnLockBookList.Count > 1)
        {
            // Wraps from the last book to the first; otherwise it steps forward one, which again
            // needs Id to be in the list.
            if (m_CurQualityUnLockBookList[m_CurQualityUnLockBookList.Count - 1] == Id)
            {
                Init(m_CurQualityUnLockBookList[0]);
            }
            else
            {
                Init(m_CurQualityUnLockBookList[m_CurQualityUnLockBookList.IndexOf(Id) + 1]);
            }
        }
    }

    private void CloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // Hides the root and sets the panel alpha to 0, which stays until InitBookModel plays the
        // alpha tween again.
        SetRootObjActive(false);

        m_AlphaPanel.alpha = 0;
    }

    /// <summary>
    /// The two select icons act as a radio pair; whichever is active decides the payment checked
    /// and sent in LevelUpBtnClick.
    /// </summary>
    private void NeedBtn1Click()
    {
        m_SelectIcon1.SetActive(true);
        m_SelectIcon2.SetActive(false);
    }

    private void NeedBtn2Click()
    {
        m_SelectIcon1.SetActive(false);
        m_SelectIcon2.SetActive(true);
    }

    /// <summary>
    /// 执行升级
    /// </summary>
    private void LevelUpBtnClick()
    {

        // The level is read again from the card data rather than from the label, so the cost
        // matches the current state.
        Tab_XianYuZhiYiLevelUp tabXYZYLevelUp = DataInstance<Tab_XianYuZhiYiLevelUp>.Instance.GetDataById(Id * 1000 + this.CardExpandData.GetUnLockBookLevel(Id) + 1);
        // With card score selected, only the score balance is checked against CostCardScore.
        if (m_SelectIcon2.activeSelf)
        {
            long nCurNum2 = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)MoneyType.CardJFJBScore);
            if (nCurNum2 < tabXYZYLevelUp.CostCardScore)
            {
                MessageTipManager.ShowTips(1190029, StrDictionary.GetClientDictionaryString(1191020));
                return;
            }
        }
        else
        {
            // 判断魂晶数量是否足够，不够 提示弹框
            
            long nCurNum = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)tabXYZYLevelUp.CostMoneyType);
            if (nCurNum < tabXYZYLevelUp.CostMoneyNum)
            {
                // Types other than 53 to 55 keep the default text id, which is the one used for
                // type 52.
                int textId = 1190031;
                switch ((int)tabXYZYLevelUp.CostMoneyType)
                {
                    case 52:
                        textId = 1190031;
                        break;
                    case 53:
                        textId = 1190032;
                        break;
                    case 54:
                        textId = 1190033;
                        break;
                    case 55:
                        textId = 1190034;
                        break;
                }

                MessageTipManager.ShowTips(1190029, StrDictionary.GetClientDictionaryString(textId));
                return;
            }
        }

        CG_XianYuZhiYiUnlockOrLevel sendMsg = new CG_XianYuZhiYiUnlockOrLevel();
        sendMsg.TabId = Id;
        // True asks to pay with card score, false with the money cost.
        sendMsg.IsCostCastCard = m_SelectIcon2.activeSelf;
        Shark.NetworkSystem.Instance.SendMessage(sendMsg);
    }

    private void ShowAttr()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        m_TipAttrPanel.SetActive(true);
        ShowAttrPanel = true;
        // Reads the four unlock rows keyed id*1000+1 to id*1000+4; a missing row leaves its labels
        // unchanged from before.
        for (int i = 0; i < 4; i++)
        {
            Tab_XianYuZhiYiUnlockLevelUp tabXYZYLevelUpUnLockInfo = DataInstance<Tab_XianYuZhiYiUnlockLevelUp>.Instance.GetDataById(Id * 1000 + i + 1);
            if (tabXYZYLevelUpUnLockInfo != null)
            {
                UIManager.SetLabel(m_LockNameArr[i], StrDictionary.GetClientDictionaryString(tabXYZYLevelUpUnLockInfo.AttrId).FormatAttrStr("："));
                UIManager.SetLabel(m_LockValueArr[i], UIManager.GetAttrValueTxt(tabXYZYLevelUpUnLockInfo.AttrValue, (EPropertyType)tabXYZYLevelUpUnLockInfo.AttrId));
            }
        }
    }

    private void CheckToClose()
    {
        // In the editor and in standalone builds the mouse is used: a left press whose ray hits
        // neither m_BG nor m_Container closes the tip.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool close = true;
                Vector3 tInputPos = Input.mousePosition;
                var tRay = UICamera.mainCamera.ScreenPointToRay(tInputPos);

                RaycastHit[] hits;
                hits = Physics.RaycastAll(tRay);
                for (int i = 0; i < hits.Length; i++)
                {
                    RaycastHit hit = hits[i];
                    if (hit.collider.gameObject == m_BG || hit.collider.gameObject == m_Container)//画布 、附魔界面
                    {
                        close = false;
                        break;
                    }
                }

                if (close)
                {
                    OnCloseBtnClick();

                }
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                bool close = true;
                for (int index = 0; index < Input.touchCount; ++index)
                {
                    //获取触摸信息
                    Touch curTouch = Input.GetTouch(index);
                    // A touch that is moving, stationary or ended keeps the tip open, so only a
                    // touch in its Began or Canceled phase can close it, and only when it misses
                    // both objects.
                    if (curTouch.phase == TouchPhase.Moved || curTouch.phase == TouchPhase.Ended || curTouch.phase == TouchPhase.Stationary)
                    {
                        close = false;
                        break;
                    }
                    RaycastHit[] hits;
                    hits = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(curTouch.position));
                    for (int i = 0; i < hits.Length; i++)
                    {
                        RaycastHit hit = hits[i];
                        if (hit.collider.gameObject == m_BG || hit.collider.gameObject == m_Container)//画布 、附魔界面
                        {
                            close = false;
                            break;
                        }
                    }
                    // The first touch that hits the tip stops the loop and keeps it open.
                    if (!close)
                    {
                        break;
                    }
                }
                if (close)
                {
                    OnCloseBtnClick();
                }
            }
        }


        
    }

    private void OnCloseBtnClick()
    {
        // Hides the tip and stops the per-frame input check in Update.
        m_TipAttrPanel.SetActive(false);
        ShowAttrPanel = false;
    }

}
